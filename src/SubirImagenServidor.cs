/*
 * Uploads one local file to a URL as a synchronous multipart POST with RestSharp and throws when
 * the response is not successful. It blocks the calling thread, so DeliverTruck runs it through
 * CargarMetodoProgressDialog, which shows the thrown message as a toast.
 */
using System;
using System.IO;
using RestSharp;

namespace WelsaFen
{
    public class SubirImagenServidor
    {
        public string url { get; set; }
        public string filename { get; set; }
        public string filePath { get; set; }

        byte[] buffer;

        public SubirImagenServidor()
        {
        }

        public void subir(string url, string path, string fileName)
        {
            this.url = url;
            this.filePath = path;
            // The file is opened only to read its length for the log, which also means a missing
            // file throws here, before any request is sent.
            System.IO.FileStream filestream = new System.IO.FileStream(path, FileMode.Open, FileAccess.Read);
            int length = (int)filestream.Length;
            buffer = new byte[length];
            filestream.Close();
            Console.WriteLine("paht: " + path);
            Console.WriteLine("buffer: " + buffer.Length);

            // client
            var client = new RestClient(url);

            // request
            var request = new RestRequest("", Method.POST);
            request.RequestFormat = DataFormat.Json;

            request.AddHeader("Content-Type", "multipart/form-data");
            // fileName becomes the multipart field name, and the file content is read from path.
            request.AddFile(fileName, path);

            // response
            IRestResponse response = client.Execute(request);
            var content = response.Content;
            Console.WriteLine(content);
            if (!response.IsSuccessful)
                throw new Exception("No se pudo subir la imagen");
        }
    }
}

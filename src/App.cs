/*
 * Static fields hold one file, one directory and one bitmap, readable and writable from any code
 * in the app.
 */
using Android.Graphics;
using Android.OS;
using Java.IO;

namespace WelsaFen
{
    public static class App
    {
        public static File _file;
        public static File _dir;
        public static Bitmap bitmap;
    }
}

/*
 * List adapter over parallel string arrays of trip data, with one row per chasis entry. Each row
 * shows the chasis, destination, address and delivery date, plus a done tag when the pos value is
 * "4". Every array must be at least as long as chasis, because Count is chasis.Length and GetView
 * indexes all of them at the same position.
 */
using System;
using Android.Graphics;
using Android.Media;
using Android.OS;
using Android.Widget;
using Android.Graphics.Drawables;
using Android.Content;
using Android.Views;
using Android.App;

namespace WelsaFen
{    public class TripInfoAdapter : BaseAdapter<string>
    {
        string[] items;
        string[] chasis;
        string[] location;
        string[] delivery;
        string[] date;
        string[] pos;
        Activity context;
        public TripInfoAdapter(Activity context,string[] chasis, string[] location, string[] delivery, string[] date, string[] pos)
        {
            this.context = context;
            this.chasis = chasis;
            this.location = location;
            this.delivery = delivery;
            this.date = date;
            this.pos = pos;
        }
         
        public override long GetItemId(int position)
        {
            return position;
        }
        public override string this[int position]
        {
            get { return chasis[position]; }
        }
        public override int Count
        {
            get { return chasis.Length; }
        }
        public override View GetView(int position, View convertView, ViewGroup parent)
        {	
            View view = convertView;
            // A recycled convertView is reused when given; otherwise a new row is inflated without
            // a parent.
            if (view == null) view = context.LayoutInflater.Inflate(Resource.Layout.infoTripList, null);
            view.FindViewById<TextView>(Resource.Id.lv_chasis).Text = chasis[position];
            view.FindViewById<TextView>(Resource.Id.lv_delivery).Text = "Destino: "+delivery[position];
            view.FindViewById<TextView>(Resource.Id.lv_address).Text = "Dirección: "+location[position];
            // An ISO-style value of the form dateTtime is shown with a space in place of the T.
            view.FindViewById<TextView>(Resource.Id.lv_date).Text = "Fecha de entrega: "+date[position].Replace("T", " ");
			// "4" is compared as a string, so the pos values must be exactly that text to get the
			// done tag.
			if (pos[position].Equals("4"))
			{
                view.FindViewById<ImageView>(Resource.Id.tagUnidadUnidades).SetImageResource(Resource.Drawable.deliverDone);
			}
			else
			{
                // Resource 0 clears the image, so a recycled row does not keep the tag from an
                // earlier position.
                view.FindViewById<ImageView>(Resource.Id.tagUnidadUnidades).SetImageResource(0);
			}
            return view;
        }
    }
}

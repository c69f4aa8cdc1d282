/*
 * Feeds a list view with one row per entry in units.unidades, filling each row's four text fields
 * and a status icon from that entry. The adapter keeps the activity only to inflate row layouts,
 * along with the whole ModelUnidades it was given. Rows reuse recycled views when the list passes
 * one in.
 */
using System;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Media;
using Android.OS;
using Android.Provider;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using WelsaFen;

namespace WelsaFen
{
    public class ListUnidadesApadter : BaseAdapter<ModelUnidades>
    {
        ModelUnidades units;
        Activity context;

        public ListUnidadesApadter(Activity context, ModelUnidades units) : base()
        {
            this.context = context;
            this.units = units;
        }

        public override long GetItemId(int position)
        {
            return position;
        }

        /// <summary>
        /// Every position returns the same whole ModelUnidades; single rows are reached through
        /// units.unidades[position] in GetView.
        /// </summary>
        public override ModelUnidades this[int position]
        {
            get { return units; }
        }

        public override int Count
        {
            get { return units.unidades.Count; }
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            // Inflation happens only when no recycled row is passed in; otherwise every field
            // below is overwritten with this position's data.
            if (convertView == null)
            {
                convertView = context.LayoutInflater.Inflate(Resource.Layout.listviewitem, null);
            }

            convertView.FindViewById<TextView>(Resource.Id.linear1_col1).Text = units.unidades[position].chasis;
            convertView.FindViewById<TextView>(Resource.Id.linear1_col2).Text = units.unidades[position].destino;
            convertView.FindViewById<TextView>(Resource.Id.linear2_col1).Text = "Dirección: " + units.unidades[position].direccion;
            // Every T in ETA becomes a space, so a value such as ...T08:30:00 is shown as ...
            // 08:30:00.
            convertView.FindViewById<TextView>(Resource.Id.linear2_col2).Text = "Fecha de entrega: " + units.unidades[position].ETA.Replace("T", " ");

            // Status 4 shows the half-check icon; any other status clears it, as the row may be
            // recycled.
            if(units.unidades[position].estatus == 4)
            {
                convertView.FindViewById<ImageView>(Resource.Id.check_item).SetImageResource(Resource.Drawable.check_half);            
            }
            else
            {
                convertView.FindViewById<ImageView>(Resource.Id.check_item).SetImageResource(0);
            }

            return convertView;
        }
    }
}

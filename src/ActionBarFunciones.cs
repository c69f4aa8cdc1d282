/*
 * Handles action-bar item taps for the given activity: only the Home (up/back) item does anything,
 * and it finishes that activity.
 */
using Android.App;
using Android.Content;
using Android.Widget;

namespace WelsaFen
{
    public class ActionBarFunciones : AndroidBase
    {
        public Activity activity { get; set; }

        public ActionBarFunciones(Activity activity)
        {
            this.activity = activity;
        }

        public void funciones(Android.Views.IMenuItem item)
        {
            int id = item.ItemId;
            //boton atras
            if (id == Android.Resource.Id.Home)
            {
                activity.Finish();
            }
        }
    }
}

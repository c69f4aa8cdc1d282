/*
 * Configures an activity's action bar. The four-argument constructor applies the title, the up
 * arrow, a placeholder icon and a solid background colour at once. The one-argument constructor
 * only stores the activity, so getActionBar or HideActionBar can run later. Every path first
 * resets the navigation mode to Standard.
 */
using Android.App;
using Android.Graphics;
using Android.Graphics.Drawables;
using BnxAndroid;

namespace WelsaFen
{
    public class ActionBarConfi:AndroidBase
    {
        public int titulo { get; set; }
        public int icono { get; set; }
        public Color color { get; set; }
        public Activity activity { get; set; }

        /// <summary>
        /// Stores titulo and color for a later getActionBar call. The icon shown is always
        /// empty_image, whatever value icono holds.
        /// </summary>
        public ActionBarConfi(Activity activity, int titulo, int icono, Color color) { 
            this.activity = activity;
            this.titulo = titulo;
            this.color = color;        
            activity.ActionBar.NavigationMode = ActionBarNavigationMode.Standard;
            activity.ActionBar.SetDisplayShowTitleEnabled(true);
            activity.ActionBar.SetTitle(titulo);
            activity.ActionBar.SetDisplayHomeAsUpEnabled(true);
            activity.ActionBar.SetIcon(Resource.Drawable.empty_image);
            ColorDrawable colorDrawable = new ColorDrawable(color);
            activity.ActionBar.SetBackgroundDrawable(colorDrawable);
        }

        public ActionBarConfi(Activity activity)
        {
            this.activity = activity;
        }

        /// <summary>
        /// Reads titulo and color from the properties, so they must be set first, by the
        /// four-argument constructor or the setters. It passes null to SetIcon instead of a
        /// drawable.
        /// </summary>
        public void getActionBar() { 
            activity.ActionBar.NavigationMode = ActionBarNavigationMode.Standard;
            activity.ActionBar.SetDisplayShowTitleEnabled(true);
            activity.ActionBar.SetTitle(titulo);
            activity.ActionBar.SetDisplayHomeAsUpEnabled(true);
            activity.ActionBar.SetIcon(null);
            ColorDrawable colorDrawable = new ColorDrawable(color);
            activity.ActionBar.SetBackgroundDrawable(colorDrawable);
        }

        /// <summary>
        /// Turns off the title and the up arrow and leaves the background colour as it was.
        /// </summary>
        public void HideActionBar()
        {
            activity.ActionBar.NavigationMode = ActionBarNavigationMode.Standard;
            activity.ActionBar.SetDisplayShowTitleEnabled(false);
            activity.ActionBar.SetDisplayHomeAsUpEnabled(false);
            activity.ActionBar.SetIcon(Resource.Color.black);
        }
    }
}

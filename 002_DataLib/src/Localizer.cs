/*
 * Exposes the current thread's culture as an LCID. Setting it creates one CultureInfo and applies
 * it to the thread's culture, its UI culture and the generated Resources class.
 */
using System.Threading;

namespace DataLib
{
    public static class Localizer
    {
        public static int LCID
        {
            get
            {
                return Thread.CurrentThread.CurrentCulture.LCID;
            }

            set 
            {
                System.Globalization.CultureInfo culture = new System.Globalization.CultureInfo( value );

                Thread.CurrentThread.CurrentCulture   = culture;
                Thread.CurrentThread.CurrentUICulture = culture;

                Properties.Resources.Culture          = culture;
            }
        }
    }
}

// The resource ids aapt generates from Resources/ (values/colors.xml: colorPrimary; drawable/boxshadow.xml,
// drawable/smallnotificationicon.xml), written out here as no Android build runs; only the ids the code uses.
#pragma warning disable 1591

namespace privaro.Droid {
    
    public partial class Resource {
        
        public partial class Color {
            
            public static int colorPrimary = 2130771968;
            
            static Color() {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Color() {
            }
        }
        
        public partial class Drawable {
            
            public static int boxshadow = 2130837504;
            
            public static int smallnotificationicon = 2130837505;
            
            static Drawable() {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Drawable() {
            }
        }
    }
}
#pragma warning restore 1591

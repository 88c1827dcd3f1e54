namespace MimeNex.Properties {
    
    /// <summary>
    /// The program's image resources. The logo art is missing, so the logo is a blank
    /// placeholder image.
    /// </summary>
    internal class Resources {
        
        internal static global::System.Drawing.Bitmap IntelliBox___Protect_Logo {
            get {
                return new global::System.Drawing.Bitmap(1, 1);
            }
        }
    }
}

namespace LordeTro.SimplyPSO.Properties
{
    /// <summary>
    /// A strongly-typed resource class for the images in Resources.resx.
    /// </summary>
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new global::System.Resources.ResourceManager("LordeTro.SimplyPSO.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Drawing.Bitmap Add
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Add"))); }
        }

        internal static global::System.Drawing.Bitmap Edit
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Edit"))); }
        }

        internal static global::System.Drawing.Bitmap Linked
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Linked"))); }
        }

        internal static global::System.Drawing.Bitmap Remove
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Remove"))); }
        }

        internal static global::System.Drawing.Bitmap U_BTech_Logo
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("U_BTech_Logo"))); }
        }

        internal static global::System.Drawing.Icon PropertiesLogo
        {
            get { return ((global::System.Drawing.Icon)(ResourceManager.GetObject("PropertiesLogo"))); }
        }
    }
}

using System;
using System.Reflection;
using System.IO;

namespace PROTECT_IPCard_API
{
    /// <summary>
    /// This class is used to extract information about the application from the assembly.
    /// </summary>
    /// 
    public static class ApplicationInfo
    {
        public static Version Version
        {
            // Returns the value of the Assembly Version property
            get { return Assembly.GetCallingAssembly().GetName().Version; }
        }

        /// <summary>
        /// Returns the title of the application.
        /// </summary>
        public static string Title
        {
            get
            {
                // Get the parameters of the AssemblyTitle attribute associated with the
                // assembly
                object[] attr = Assembly.GetCallingAssembly().GetCustomAttributes(
                   typeof(AssemblyTitleAttribute), false);

                // Check that the attribute exists
                if (attr.Length > 0)
                {
                    // Get the first value of the attribute array
                    AssemblyTitleAttribute titleAttribute = (AssemblyTitleAttribute)attr[0];

                    // Check that the value has a valid length
                    if (titleAttribute.Title.Length > 0)
                        // Return the title to the caller
                        return titleAttribute.Title;
                }

                // If the attribute doesn't exist or if the attribute's value is not valid, 
                // return the name of the executing assembly
                return Path.GetFileNameWithoutExtension(Assembly.GetExecutingAssembly().CodeBase);
            }
        }

        /// <summary>
        /// Returns the product name of the application.
        /// </summary>
        public static string ProductName
        {
            get
            {
                // Get the parameters of the AssemblyProduct attribute associated with  
                // assembly
                object[] attrProduct =
                    Assembly.GetCallingAssembly().GetCustomAttributes(
                        typeof(AssemblyProductAttribute), false);

                // Check that the attribute exists
                if (attrProduct.Length > 0)
                    // Return the name of the product the application is a part of
                    return ((AssemblyProductAttribute)attrProduct[0]).Product;
                else
                    return "";
            }
        }

        /// <summary>
        /// Returns the description of the application.
        /// </summary>
        public static string Description
        {
            get
            {
                object[] attrbts =
                    Assembly.GetCallingAssembly().GetCustomAttributes(
                        typeof(AssemblyDescriptionAttribute), false);

                if (attrbts.Length > 0)
                    return ((AssemblyDescriptionAttribute)attrbts[0]).Description;
                else
                    return "";
            }
        }

        /// <summary>
        /// Returns the copyright holder of the application.
        /// </summary>
        public static string CopyrightHolder
        {
            get
            {
                object[] attrbts =
                    Assembly.GetCallingAssembly().GetCustomAttributes(
                        typeof(AssemblyCopyrightAttribute), false);

                if (attrbts.Length > 0)
                    return ((AssemblyCopyrightAttribute)attrbts[0]).Copyright;
                else
                    return "";
            }
        }

        /// <summary>
        /// Returns the company holder of the application.
        /// </summary>
        public static string CompanyName
        {
            get
            {
                object[] attrbts =
                    Assembly.GetCallingAssembly().GetCustomAttributes(
                        typeof(AssemblyCompanyAttribute), false);

                if (attrbts.Length > 0)
                    return ((AssemblyCompanyAttribute)attrbts[0]).Company;
                else
                    return "";
            }
        }
    }
}

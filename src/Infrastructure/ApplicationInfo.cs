using System;
using System.Reflection;
using System.IO;

namespace RensaFen.Infrastructure
{
    /// <summary>
    /// Reads the assembly metadata attributes of the executing assembly; each string property falls
    /// back to "" when its attribute is absent.
    /// </summary>
    public class ApplicationInfo
    {
        public static string AssemblyTitle
        {
            get
            {
                // Only the first attribute is read; an attribute present with an empty title is
                // treated like a missing one.
                var attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof (AssemblyTitleAttribute), false);
                if (attributes.Length > 0)
                {
                    var attribute = (AssemblyTitleAttribute) attributes[0];
                    if (attribute.Title != "")
                    {
                        return attribute.Title;
                    }
                }
                // CodeBase is a URI, so the fallback is the file name part of that URI without its
                // extension.
                return Path.GetFileNameWithoutExtension(Assembly.GetExecutingAssembly().CodeBase);
            }
        }

        public static string AssemblyVersion
        {
            get { return Version.ToString(); }
        }

        public static System.Version Version
        {
            // Compared against the online release number by the update check, so the assembly
            // version must be kept current.
            get { return Assembly.GetExecutingAssembly().GetName().Version; }
        }

        public static string AssemblyDescription
        {
            get
            {
                object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof (AssemblyDescriptionAttribute), false);
                if (attributes.Length == 0) return "";
                return ((AssemblyDescriptionAttribute) attributes[0]).Description;
            }
        }

        public static string AssemblyProduct
        {
            get
            {
                object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof (AssemblyProductAttribute), false);
                if (attributes.Length == 0) return "";
                return ((AssemblyProductAttribute) attributes[0]).Product;
            }
        }

        public static string AssemblyCopyright
        {
            get
            {
                object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof (AssemblyCopyrightAttribute), false);
                if (attributes.Length == 0) return "";
                return ((AssemblyCopyrightAttribute) attributes[0]).Copyright;
            }
        }

        public static string AssemblyCompany
        {
            get
            {
                object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof (AssemblyCompanyAttribute), false);
                if (attributes.Length == 0) return "";
                return ((AssemblyCompanyAttribute) attributes[0]).Company;
            }
        }
    }
}

/*
 * Collects an assembly's identity and its descriptive attributes into read-only fields by
 * reflection. The static Fx instance describes the assembly that contains About itself and is
 * built once, when the type is first initialized. If the assembly lacks any of the five metadata
 * attributes, the matching field is left as an empty string rather than null.
 */
using System;
using System.Reflection;

namespace JsonFx
{
    /// <summary>
    /// This class encapsulates About information for this library
    /// </summary>
    public sealed class About
    {
        #region Fields

        public static readonly About Fx = new About(typeof(About).Assembly);

        public readonly Version Version;
        public readonly String FullName;
        public readonly String Name;

        public readonly String Configuration;
        public readonly String Copyright;
        public readonly String Title;
        public readonly String Description;
        public readonly String Company;

        #endregion Fields

        #region Init

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="assembly"></param>
        public About(Assembly assembly)
        {
            // GetName supplies Version and the simple Name, while FullName is the display name
            // that also carries version, culture and public key token.
            AssemblyName assemblyInfo = assembly.GetName();

            this.FullName = assembly.FullName;
            this.Version = assemblyInfo.Version;
            this.Name = assemblyInfo.Name;

            // GetCustomAttribute returns null when the attribute is absent, and each lookup below
            // repeats this pattern with an empty-string fallback.
            AssemblyCopyrightAttribute copyright = Attribute.GetCustomAttribute(assembly, typeof(AssemblyCopyrightAttribute)) as AssemblyCopyrightAttribute;
            this.Copyright = copyright != null ? copyright.Copyright : String.Empty;

            AssemblyDescriptionAttribute description = Attribute.GetCustomAttribute(assembly, typeof(AssemblyDescriptionAttribute)) as AssemblyDescriptionAttribute;
            this.Description = description != null ? description.Description : String.Empty;

            AssemblyTitleAttribute title = Attribute.GetCustomAttribute(assembly, typeof(AssemblyTitleAttribute)) as AssemblyTitleAttribute;
            this.Title = title != null ? title.Title : String.Empty;

            AssemblyCompanyAttribute company = Attribute.GetCustomAttribute(assembly, typeof(AssemblyCompanyAttribute)) as AssemblyCompanyAttribute;
            this.Company = company != null ? company.Company : String.Empty;

            AssemblyConfigurationAttribute configuration = Attribute.GetCustomAttribute(assembly, typeof(AssemblyConfigurationAttribute)) as AssemblyConfigurationAttribute;
            this.Configuration = configuration != null ? configuration.Configuration : String.Empty;
        }

        #endregion Init
    }
}

using System;
using System.IO;
using System.Reflection;

namespace QuadeTia.Vocab.UI.UILogic
{
    internal static class AssemblyInfo
    {
        public static string Title
        {
            get
            {
                var titleAttribute = (AssemblyTitleAttribute)Attribute.GetCustomAttribute(Assembly.GetExecutingAssembly(),
                    typeof(AssemblyTitleAttribute), false);
                if (titleAttribute != null && titleAttribute.Title != "")
                {
                    return titleAttribute.Title;
                }

                return Path.GetFileNameWithoutExtension(Assembly.GetExecutingAssembly().CodeBase);
            }
        }

        public static string Version => Assembly.GetExecutingAssembly().GetName().Version.ToString();

        public static string Description => ((AssemblyDescriptionAttribute)Attribute.GetCustomAttribute(
            Assembly.GetExecutingAssembly(),
            typeof(AssemblyDescriptionAttribute)))?.Description ?? "";

        public static string Copyright
            => ((AssemblyCopyrightAttribute)Attribute.GetCustomAttribute(Assembly.GetExecutingAssembly(),
                typeof(AssemblyCopyrightAttribute)))?
            .Copyright ?? "";

        public static string Company => ((AssemblyCompanyAttribute)Attribute.GetCustomAttribute(
            Assembly.GetExecutingAssembly(),
            typeof(AssemblyCompanyAttribute)))?.Company ?? "";
    }
}

// Stand-in for the CAD host's add-in attribute (not the host's code): the description, title
// and start-up choice that an add-in class declares for its registration.
namespace SolidWorksTools
{
    using System;

    [AttributeUsage(AttributeTargets.Class)]
    public class SwAddinAttribute : Attribute
    {
        public string Description { get; set; }
        public string Title { get; set; }
        public bool LoadAtStartup { get; set; }
    }
}

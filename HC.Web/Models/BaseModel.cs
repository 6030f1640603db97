namespace HC.Web.Models
{
    using System.Collections.Generic;

    /// <summary>
    /// What a page model carries for the layout: its title and its breadcrumb trail.
    /// </summary>
    public class BaseModel
    {
        public string Title { get; set; }

        public List<string> BredCrums { get; set; }
    }
}

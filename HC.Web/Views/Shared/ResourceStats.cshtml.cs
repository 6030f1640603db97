/*
 * Renders a list of resource statistics inside a div, first the plain resource entries and then
 * the composite ones. Each entry is passed to SharedHelpers.RenderResourceStats along with the
 * overall record total for its own list. A "No allocated resource found." paragraph is written
 * only when both lists are null or empty. Execute writes everything in order, so the output
 * follows the order of the calls.
 */
namespace ASP
{
    using System.Web;
    using System.Web.WebPages;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.Mvc;
    using WebMatrix.Data;
    using System.Web.WebPages.Html;
    
    
    public class _Page_Views_Shared_ResourceStats_cshtml : System.Web.Mvc.WebViewPage<HC.Web.Models.Shared.ResourceStatsListModel>
    {
        
        public _Page_Views_Shared_ResourceStats_cshtml()
        {
        }
        
        /// <summary>
        /// Casts the running application instance to global_asax; the cast throws
        /// InvalidCastException if the instance is of another type.
        /// </summary>
        protected global_asax ApplicationInstance
        {
            get
            {
                return ((global_asax)(Context.ApplicationInstance));
            }
        }
        
        public override void Execute()
        {

WriteLiteral("    <div>\r\n");

            
            #line 6 "..\..\Views\Shared\ResourceStats.cshtml"
            
            
            #line default
            #line hidden
            
            #line 6 "..\..\Views\Shared\ResourceStats.cshtml"
             // Checking for null before reading Count avoids a NullReferenceException, and an
             // empty list skips this section entirely.
             if (Model.ResourceStats != null && Model.ResourceStats.Count > 0)
            {
                
            
            #line default
            #line hidden
            
            #line 8 "..\..\Views\Shared\ResourceStats.cshtml"
                 

            
            #line default
            #line hidden
            
            #line 12 "..\..\Views\Shared\ResourceStats.cshtml"
                
                foreach (var item in Model.ResourceStats)
                {

                    
            
            #line default
            #line hidden
            
            #line 14 "..\..\Views\Shared\ResourceStats.cshtml"
               // Each row gets its own quantities but the same Model.TotalResourceStatsRecords.
               // Write HTML-encodes the helper's result unless it is an IHtmlString.
               Write(SharedHelpers.RenderResourceStats(item.ResourceName, item.AllocatedQuantity, item.UsedQuantity, item.SoldQuantity, item.TotalCount, Model.TotalResourceStatsRecords));

            
            #line default
            #line hidden
            
            #line 14 "..\..\Views\Shared\ResourceStats.cshtml"
                                                                                                                                                                               

                }
            }

            
            #line default
            #line hidden
            
            #line 17 "..\..\Views\Shared\ResourceStats.cshtml"
              
            // This check is independent of the first, so both sections can render one after the
            // other.
            if (Model.CompositeResourceStats != null && Model.CompositeResourceStats.Count > 0)
            {
                
            
            #line default
            #line hidden
            
            #line 19 "..\..\Views\Shared\ResourceStats.cshtml"
                 
                foreach (var compositeResourceStatsModel in Model.CompositeResourceStats)
                {

                    
            
            #line default
            #line hidden
            
            #line 21 "..\..\Views\Shared\ResourceStats.cshtml"
               // Composite rows are measured against TotalCompositeResourceStatsRecords rather
               // than the plain total. For example, if that total is 5, every composite row
               // receives 5.
               Write(SharedHelpers.RenderResourceStats(compositeResourceStatsModel.ResourceName, compositeResourceStatsModel.AllocatedQuantity, compositeResourceStatsModel.UsedQuantity, compositeResourceStatsModel.SoldQuantity, compositeResourceStatsModel.TotalCount, Model.TotalCompositeResourceStatsRecords));

            
            #line default
            #line hidden
            
            #line 21 "..\..\Views\Shared\ResourceStats.cshtml"
                                                                                                                                                                                                                                            

                }
            }

            
            #line default
            #line hidden
            
            #line 24 "..\..\Views\Shared\ResourceStats.cshtml"
              
            // This condition is the exact negation of both earlier checks, so the message appears
            // only when neither section wrote a row. For example, an empty ResourceStats with a
            // null CompositeResourceStats shows the message.
            if ((Model.ResourceStats == null || Model.ResourceStats.Count == 0)
                && (Model.CompositeResourceStats == null || Model.CompositeResourceStats.Count == 0))
            {

            
            #line default
            #line hidden
WriteLiteral("                <p>No allocated resource found.</p>\r\n");

            
            #line 28 "..\..\Views\Shared\ResourceStats.cshtml"

            }

            
            #line default
            #line hidden
// The closing div is written in every case, matching the opening div.
WriteLiteral("\r\n    </div>\r\n\r\n");

        }
    }
}

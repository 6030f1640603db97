namespace HC.Web.Controllers
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;
    using System.Web.Mvc;
    using System.Xml.Linq;
    using HC.Stubs;
    using HC.Web.Common;
    using HC.Web.Models.Servers;
    using HC.Web.Models.Virtualization;

    /// <summary>
    /// The configuration of an IaaS (Azure) OS template: the image, chosen step by step from the images
    /// that the cloud offers (the stand-in's Image items of the server's host).
    /// </summary>
    public class IaasController : BaseController
    {
        /// <summary>The steps, in order; each narrows the images to those with the values chosen before it.</summary>
        private static readonly string[] Steps = { "Publisher", "Offer", "Sku" };

        /// <summary>
        /// The form rows from the step StepName on (all of them when it is empty). The values chosen so
        /// far are posted as Data[i][SystemName] / Data[i][Value]; a later step takes the saved
        /// template's value, else its first. Each row's select posts the next step when it changes.
        /// </summary>
        [HttpPost]
        public ActionResult OSTemplateConfigMetaData(string provider, int? roleId, int? serverId, int? osTemplateId)
        {
            ServerModel server = ServerModel.All().FirstOrDefault(s => s.ServerId == serverId
                && s.Roles.Any(r => r.RoleId == roleId && r.ServerType == provider));
            if (server == null)
            {
                return HttpNotFound();
            }
            var chosen = new Dictionary<string, string>();
            VmOsTemplateModel saved = OsTemplatesController.Templates().FirstOrDefault(t => t.OsTemplateId == osTemplateId);
            if (saved != null && saved.IaasOSTempConfig != null)
            {
                saved.IaasOSTempConfig.Data.ForEach(d => chosen[d.SystemName] = d.Value);
            }
            for (int i = 0; Request.Form["Data[" + i + "][SystemName]"] != null; i++)
            {
                chosen[Request.Form["Data[" + i + "][SystemName]"]] = Request.Form["Data[" + i + "][Value]"];
            }
            IEnumerable<XElement> images = ManagedMachines.Items(server.ServerIp, "Image");
            int first = Math.Max(0, Array.IndexOf(Steps, Request.Form["StepName"]));
            var html = new StringBuilder();
            for (int i = 0; i < Steps.Length; i++)
            {
                List<string> values = images.Select(x => (string)x.Attribute(Steps[i])).Distinct().ToList();
                string value = chosen.TryGetValue(Steps[i], out string wanted) && values.Contains(wanted) ? wanted : values.FirstOrDefault();
                images = images.Where(x => (string)x.Attribute(Steps[i]) == value).ToList();
                if (i < first)
                {
                    continue;
                }
                var select = new TagBuilder("select");
                select.MergeAttributes(new Dictionary<string, string> { { "id", Steps[i] }, { "class", "form-control" } });
                if (i + 1 < Steps.Length)
                {
                    select.MergeAttribute("data-action", Steps[i + 1]);
                    select.MergeAttribute("data-fields", string.Join(",", Steps.Take(i + 1)));
                    select.MergeAttribute("onchange", "MetaDataActionHanlder(this);");
                }
                foreach (string v in values)
                {
                    var option = new TagBuilder("option");
                    option.SetInnerText(v);
                    option.MergeAttribute("value", v);
                    if (v == value)
                    {
                        option.MergeAttribute("selected", "selected");
                    }
                    select.InnerHtml += option.ToString();
                }
                html.AppendFormat("<div class=\"form-group\"><label class=\"col-sm-4 control-label\">{0}</label><div class=\"col-sm-8\"><span class=\"control-container\">{1}</span></div></div>",
                    Localizer.T(null, "add-ostemplate", Steps[i]), select);
            }
            return Content(html.ToString(), "text/html");
        }
    }
}

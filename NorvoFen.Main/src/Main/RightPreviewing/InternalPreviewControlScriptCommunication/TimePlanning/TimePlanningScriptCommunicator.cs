/*
 * Answers time-planning calls from the preview control's script. DispatchScriptCall claims
 * functions whose names start with timePlanning_, parses the key as a JSON object of arguments,
 * runs the matching helper and returns its result serialized to JSON. Each helper creates a
 * TimePlanningScriptCommunicationImplementation. That object builds a
 * TimePlanningReminderController for the host's current project and converts between the
 * controller's TimePlanningReminderModel and the flat TimePlanningReminderApiModel the script
 * sees. The two extension methods do that conversion, folding ArticleId and PageId into a primary
 * and a secondary association.
 */
using System;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Project.TimePlanning;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
using NorvoFen.RuntimeBusinessLogic.Webbing.TimePlanning.Reminders;

namespace NorvoFen.Main.Main.RightPreviewing.InternalPreviewControlScriptCommunication.TimePlanning
{
    /// <summary>
    /// Flat shape the script reads and writes, where a value of 0 in ArticleId or PageId means no
    /// link of that kind.
    /// </summary>
    sealed class TimePlanningReminderApiModel
    {
        public int Id { get; set; }

        public DateTime CreatedAt { get; set; }

        public DateTime Due { get; set; }

        public string Title { get; set; }

        public string Remarks { get; set; }

        public int ArticleId { get; set; }

        public int PageId { get; set; }
    }

    static class TimePlanningReminderApiModelExtensions
    {
        /// <summary>
        /// Article-linked reminders give the article as ArticleId and the secondary association as
        /// PageId. Page-linked ones take PageId from the primary association and give ArticleId 0.
        /// Any other type gives ArticleId 0 and the secondary id.
        /// </summary>
        public static TimePlanningReminderApiModel ToViewModel(this TimePlanningReminderModel model)
        {
            if (model == null)
                return null;

            return new TimePlanningReminderApiModel
            {
                Id = model.Id,
                CreatedAt = model.CreatedAt,
                Due = model.Due,
                Title = model.Title,
                Remarks = model.Remarks,
                ArticleId = model.AssociationType == TimePlanningReminderAssociationType.Article ? model.AssociationId : 0,
                PageId = model.AssociationType == TimePlanningReminderAssociationType.Page ? model.AssociationId : model.SecondaryAssociationId,
            };
        }

        /// <summary>
        /// Example: ArticleId 5 with PageId 12 becomes primary Article 5 plus secondary Page 12.
        /// ArticleId 0 with PageId 12 becomes primary Page 12 and also secondary Page 12, so a
        /// lookup by secondary page association finds both kinds. Both ids 0 give a Page
        /// association with id 0 and no secondary.
        /// </summary>
        public static TimePlanningReminderModel ToDbModel(this TimePlanningReminderApiModel model)
        {
            if (model == null)
                return null;

            return new TimePlanningReminderModel
            {
                Id = model.Id,
                CreatedAt = model.CreatedAt,
                AssociationId = model.ArticleId > 0 ? model.ArticleId : model.PageId,
                AssociationType = model.ArticleId > 0 ? TimePlanningReminderAssociationType.Article : TimePlanningReminderAssociationType.Page,
                Due = model.Due,
                Title = model.Title,
                Remarks = model.Remarks,
                SecondaryAssociationId = model.PageId > 0 ? model.PageId : 0,
                SecondaryAssociationType = model.PageId > 0 ? TimePlanningReminderAssociationType.Page : TimePlanningReminderAssociationType.None,    
            };
        }
    }

    sealed class TimePlanningScriptCommunicator
    {
        static WebProject Project => MainHost.Instance.Project;

        /// <summary>
        /// Returns false only for names this communicator does not handle, so the caller can try
        /// others. Returns true with a null result while no project is loaded.
        /// </summary>
        public bool DispatchScriptCall(string function, string key, out string result)
        {
            if (!function.StartsWith("timePlanning_"))
            {
                result = null;
                return false;
            }
            var project = MainHost.Instance.Project;
            if (!project.IsLoaded)
            {
                result = null;
                return true;
            }
            // Parsed before the switch, so invalid JSON in key throws even for
            // timePlanning_getAllReminders, which ignores its arguments.
            var json = JObject.Parse(key);
            switch (function)
            {
                case "timePlanning_getAllReminders":
                    result = JsonConvert.SerializeObject(getAllReminders());
                    return true;                
                case "timePlanning_getAllRemindersForPage":
                    result = JsonConvert.SerializeObject(getAllRemindersForPage(json));
                    return true;
                case "timePlanning_getReminderById":
                    result = JsonConvert.SerializeObject(getReminderById(json));
                    return true;
                case "timePlanning_getReminderByArticleId":
                    result = JsonConvert.SerializeObject(getReminderByArticleId(json));
                    return true;
                case "timePlanning_deleteReminderById":
                    result = JsonConvert.SerializeObject(deleteReminderById(json));
                    return true;
                case "timePlanning_storeReminder":
                    result = JsonConvert.SerializeObject(storeReminder(json));
                    return true;
            }
            // A prefixed but unknown name reaches this point and is reported as unhandled.
            result = null;
            return false;
        }

        object getAllReminders()
        {
            return new TimePlanningScriptCommunicationImplementation().GetAllReminders();
        }

        object getAllRemindersForPage(JObject json)
        {
            return new TimePlanningScriptCommunicationImplementation().GetTimeRemindersForPage(json.GetInt32("pageId"));
        }


        object getReminderById(JObject json)
        {
            return new TimePlanningScriptCommunicationImplementation().GetReminderById(json.GetInt32("id"));
        }

        object getReminderByArticleId(JObject json)
        {
            return new TimePlanningScriptCommunicationImplementation().GetReminderByArticleId(json.GetInt32("articleId"));
        }

        object deleteReminderById(JObject json)
        {
            // The reply is success true whenever the call returns; an exception from the
            // controller propagates to the caller instead.
            new TimePlanningScriptCommunicationImplementation().DeleteReminderById(json.GetInt32("id"));
            return new
            {
                success = true,
            };
        }

        object storeReminder(JObject json)
        {
            // Properties absent from the JSON keep their defaults, so a missing createdAt stays
            // DateTime.MinValue until StoreReminder replaces it.
            var model = json.ToObject<TimePlanningReminderApiModel>();
            var result = new TimePlanningScriptCommunicationImplementation().StoreReminder(model);
            // Runs after every store, with the current project and a null second argument.
            TimePlanningController.EnsureCorrectlySetUp(Project, null);
            return new
            {
                success = true,
                data = result,
            };
        }

    }


    sealed class TimePlanningScriptCommunicationImplementation
    {
        static WebProject Project => MainHost.Instance.Project;

        public TimePlanningReminderApiModel[] GetAllReminders()
        {
            var models = new TimePlanningReminderController(Project).GetAllReminders();
            return models.Select(m => m.ToViewModel()).ToArray();
        }

        public TimePlanningReminderApiModel[] GetTimeRemindersForPage(int pageId)
        {
            var models = new TimePlanningReminderController(Project).GetRemindersBySecondaryAssociation(pageId, TimePlanningReminderAssociationType.Page);
            return models.Select(m => m.ToViewModel()).ToArray();
        }

        public void DeleteReminderById(int id)
        {
            new TimePlanningReminderController(Project).DeleteReminderByID(id);
        }

        /// <summary>
        /// Changes the incoming model before converting it. A default CreatedAt becomes the current
        /// local time, and a PageId of 0 or less is taken from the article's page so the reminder
        /// gets its secondary page link. If no article with that id is found, PageId stays 0.
        /// </summary>
        public TimePlanningReminderApiModel StoreReminder(TimePlanningReminderApiModel model)
        {
            if (model.CreatedAt <= DateTime.MinValue)
                model.CreatedAt = DateTime.Now;

            if (!(model.PageId > 0))
                model.PageId = Project.ArticleManager.GetArticleByID(model.ArticleId)?.PageID ?? 0;

            var result = new TimePlanningReminderController(Project).StoreReminder(model.ToDbModel());
            return result.ToViewModel();
        }

        public TimePlanningReminderApiModel GetReminderById(int id)
        {
            return new TimePlanningReminderController(Project).GetReminderByID(id).ToViewModel();
        }

        public TimePlanningReminderApiModel GetReminderByArticleId(int articleId)
        {
            // A null lookup result comes back as null through ToViewModel.
            return new TimePlanningReminderController(Project).GetRemindersByAssociaton(articleId, TimePlanningReminderAssociationType.Article).ToViewModel();
        }
    }
}

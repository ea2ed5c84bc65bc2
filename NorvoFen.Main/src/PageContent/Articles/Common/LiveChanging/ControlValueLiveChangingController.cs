/*
 * Sends live style changes to the preview as JSON through the JavaScript function
 * inlineEditingUpdateLayout. HandleControlValueChanged sends a setContainerStyle message, and
 * HandleWantReset sends resetContainerStyle with the same containerId and rowId keys. Both act
 * only when the context type is Container; any other context type sends nothing.
 * LiveChangingContext carries the object and identifiers the two methods read.
 */
using NorvoFen.Main.Main.RightPreviewing.InternalPreviewControlCefSharp.JavaScriptCommunication;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Base;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Core;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace NorvoFen.Main.PageContent.Articles.Common.LiveChanging {
	public sealed class ControlValueLiveChangingController {
		/// <summary>
		/// A caller-supplied additionalValues is changed in place: the fixed keys overwrite caller
		/// entries of the same name, and every other caller key is sent as well.
		/// </summary>
		public void HandleControlValueChanged(LiveChangingContext context, WebStyleFieldDefinitionBase fieldDefinition, object newControlValue, IDictionary<string, object> additionalValues = null) {
			if (context.ContextType == LiveChangingContextType.Container) {
				// Only the background-color-with-opacity field sends newControlValue, as
				// backgroundColor; any other field, or a null fieldDefinition, sends the message
				// without it.
				if (fieldDefinition != null && fieldDefinition.FieldType == StyleFieldType.WebStyleFieldType_Container_BackgroundColorWithOpacity) {
					if (additionalValues == null) additionalValues = new Dictionary<string, object>();
					// The context object is serialized on its own first, so it arrives as a JSON
					// string nested inside the outer message.
					additionalValues["container"] = JsonConvert.SerializeObject(context.ContextObject);
					additionalValues["containerId"] = context.ContextID;
					additionalValues["rowId"] = context.ContextParagraphID;
					additionalValues["action"] = "setContainerStyle";
					additionalValues["backgroundColor"] = newControlValue;
					string jsonString = JsonConvert.SerializeObject(additionalValues);
					PreviewJavaScriptCaller.CallAMethod("inlineEditingUpdateLayout", jsonString);
				} else {
					if (additionalValues == null) additionalValues = new Dictionary<string, object>();
					additionalValues["container"] = JsonConvert.SerializeObject(context.ContextObject);
					additionalValues["containerId"] = context.ContextID;
					additionalValues["rowId"] = context.ContextParagraphID;
					additionalValues["action"] = "setContainerStyle";
					string jsonString = JsonConvert.SerializeObject(additionalValues);
					PreviewJavaScriptCaller.CallAMethod("inlineEditingUpdateLayout", jsonString);
				}
			}
		}

		/// <summary>
		/// Only Container contexts are reset. The keys here match the ones sent by
		/// HandleControlValueChanged.
		/// </summary>
		public void HandleWantReset(LiveChangingContext context) {
			if (context.ContextType == LiveChangingContextType.Container) {
				PreviewJavaScriptCaller.CallAMethod("inlineEditingUpdateLayout", JsonConvert.SerializeObject(new {
					containerId = context.ContextID,
					rowId = context.ContextParagraphID,
					action = "resetContainerStyle",
				}));
			}
		}
	}

	public sealed class LiveChangingContext {
		public LiveChangingContextType ContextType { get; set; }
		public object ContextObject { get; set; }
		public int ContextID { get; set; }
		public int ContextParagraphID { get; set; }
		public int ContextContainerID { get; set; }
	}
}

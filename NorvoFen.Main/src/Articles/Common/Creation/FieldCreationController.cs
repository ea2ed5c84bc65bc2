/*
 * Builds the controls for a set of style fields in two passes over lists that are matched by
 * index. In the first pass, each field's FieldCreationInformation creates its control and the
 * results are kept. In the second pass, each field is post-processed with its own result and the
 * expression evaluator, so every control in the set exists before any is positioned.
 */
using System;
using System.Collections.Generic;
using NorvoFen.Main.PageContent.Articles.Common.Layouting;
using NorvoFen.Main.App;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Base;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Core;

namespace NorvoFen.Main.PageContent.Articles.Common.Creation
{
	public static class FieldCreationController
	{
		public static void CreateFields(IList<WebStyleFieldDefinitionBase> fieldDefinitions,
			IList<UIOptimizedFieldDefinition> uiFieldDefinitions,
			IList<FieldCreationInformation> fieldCreationInformations, bool create,
			CreationContext creationContext, IFieldLayoutSimpleExpressionEvaluator expressionEvaluator)
		{
			// The three lists are paired by position, so unequal counts throw ZpMainException
			// before any control is made.
			if (
				fieldDefinitions.Count != fieldCreationInformations.Count
				||
				fieldDefinitions.Count != uiFieldDefinitions.Count
			)
			{
				throw new ZpMainException();
			}

			List<CreationResult> creationResults = new();

			for (int i = 0; i < fieldDefinitions.Count; i++)
			{
				creationResults.Add(
					createOneField(
						fieldCreationInformations[i],
						uiFieldDefinitions[i], create, creationContext));
			}

			// This pass runs only after every field has been created; creationResults[i] belongs
			// to the field at index i.
			for (int i = 0; i < fieldDefinitions.Count; i++)
			{
				postProcessOneField(
					fieldCreationInformations[i],
					uiFieldDefinitions[i], create, creationContext, creationResults[i], expressionEvaluator);
			}
		}

		private static CreationResult createOneField(
			FieldCreationInformation creationInformation,
			UIOptimizedFieldDefinition uiFieldDefinition, bool create, CreationContext creationContext)
		{
			CreationResult creationResult = creationInformation.CreateControl(create, uiFieldDefinition, creationContext);

			return creationResult;
		}

		private static void postProcessOneField(FieldCreationInformation creationInformation,
			UIOptimizedFieldDefinition uiFieldDefinition, bool create, CreationContext creationContext,
			CreationResult creationResult, IFieldLayoutSimpleExpressionEvaluator expressionEvaluator)
		{
			creationInformation.PostProcess(uiFieldDefinition, creationResult, expressionEvaluator);
		}
	}
}

namespace NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Core
{
	/// <summary>
	/// Evaluates a layout expression of a field (<see cref="FieldLayoutMode.Layout"/>) against the
	/// editor that shows the fields, e.g. the right edge of another field.
	/// </summary>
	public interface IFieldLayoutSimpleExpressionEvaluator
	{
		object Evaluate(string expression);
	}
}

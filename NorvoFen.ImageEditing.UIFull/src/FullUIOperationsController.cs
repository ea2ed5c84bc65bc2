/*
 * Provides three static entry points. Each checks its parameters for null, creates a controller or
 * modal form, initializes it and collects its result before the using block disposes it. Rotating
 * goes through RotateImageController: Initialize, then Rotate, then GetResult. Scaling and editing
 * return null unless the dialog closes with OK.
 */
using System;
using System.Windows.Forms;
using NorvoFen.ImageEditing.UIFull.Forms;
using NorvoFen.ImageEditing.UIFull.Parameters;

namespace NorvoFen.ImageEditing.UIFull
{
    /// <summary>
    /// Entry points for rotating, scaling and editing an image file. Each returns null when the
    /// user cancelled, else the new stored operations and the path of the written working copy.
    /// </summary>
    public static class FullUIOperationsController
    {
        public static RotateImageResult RotateImage(RotateImageParameters parameters)
        {
            if (parameters == null) throw new ArgumentNullException(nameof(parameters));

            using (var controller = new RotateImageController())
            {
                controller.Initialize(parameters);
                controller.Rotate();
                return controller.GetResult();
            }
        }

        public static ScaleImageResult ScaleImage(ScaleImageParameters parameters)
        {
            if (parameters == null) throw new ArgumentNullException(nameof(parameters));

            using (var form = new ScaleImageForm())
            {
                form.Initialize(parameters);
                // GetResult runs only after OK and before the using block disposes the form, which
                // also releases the loaded original.
                return form.ShowDialog(parameters.Owner) == DialogResult.OK ? form.GetResult() : null;
            }
        }

        public static EditImageResult EditImage(EditImageParameters parameters)
        {
            if (parameters == null) throw new ArgumentNullException(nameof(parameters));

            using (var form = new EditImageForm())
            {
                // ShowInTaskbar is applied only to the edit form; the scale form keeps its
                // default.
                form.ShowInTaskbar = parameters.ShowInTaskbar;
                form.Initialize(parameters);
                return form.ShowDialog(parameters.Owner) == DialogResult.OK ? form.GetResult() : null;
            }
        }
    }
}

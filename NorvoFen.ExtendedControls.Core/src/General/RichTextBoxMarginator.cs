/*
 * Keeps fixed left, top, right and bottom margins in a text box by resizing its formatting
 * rectangle. A raw rectangle is captured once the handle exists. Each text change then rebinds the
 * formatting rectangle from it, inset by the margins. Until the first size change, text changes
 * reset the margins to the full box and clear the captured rectangle, both before and after the
 * rebind.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace NorvoFen.ExtendedControls.Core.General
{
    public sealed class RichTextBoxMarginator
    {
        private readonly TextBoxBase _textBox;
        private readonly int _left;
        private readonly int _top;
        private readonly int _right;
        private readonly int _bottom;
        /// <summary>
        /// This stays null until the handle exists. Before the first size change, text changes
        /// clear it so that checkInitialize captures it again.
        /// </summary>
        private Rectangle? _rawInitialRectangle;
        /// <summary>
        /// Stays true until the first SizeChanged. From then on, rebind measures the current
        /// client rectangle instead of the captured one.
        /// </summary>
        private bool _nextInitial = true;

        internal RichTextBoxMarginator(TextBoxBase textBox, int left, int top, int right, int bottom)
        {
            this._textBox = textBox;
            this._left = left;
            this._top = top;
            this._right = right;
            this._bottom = bottom;

            this._textBox.HandleCreated += _textBox_HandleCreated;
            this._textBox.TextChanged += _textBox_TextChanged;
            this._textBox.SizeChanged += _textBox_SizeChanged;

            this.checkInitialize();
        }

        private void checkInitialize()
        {
            if (!this._rawInitialRectangle.HasValue)
            {
                if (this._textBox.IsHandleCreated)
                {
                    this._rawInitialRectangle = this._textBox.GetFormattingRect();
                    this._textBox.SetInnerMargins(this._left, this._top, this._right, this._bottom);
                }
            }
        }

        private void _textBox_HandleCreated(object sender, EventArgs e)
        {
            this.checkInitialize();
        }

        private void _textBox_SizeChanged(object sender, EventArgs e)
        {
            if (_nextInitial)
            {
                _nextInitial = false;
            }
        }

        private void _textBox_TextChanged(object sender, EventArgs e)
        {
            if (_nextInitial)
            {
                this._textBox.SetInnerMargins(0, 0, this._textBox.Width, this._textBox.Height);
                this._rawInitialRectangle = null;

            }

            this.rebind(this._nextInitial);

            if (_nextInitial)
            {
                this._textBox.SetInnerMargins(0, 0, this._textBox.Width, this._textBox.Height);
                this._rawInitialRectangle = null;

            }
        }

        private void rebind(bool useInitial)
        {
            this.checkInitialize();

            if (this._rawInitialRectangle.HasValue)
            {
                var rawInitialRect = useInitial ? this._rawInitialRectangle.Value : this._textBox.ClientRectangle;
                // For example, a 200x50 rectangle with margins 5, 3, 5, 3 gives (5, 3, 190, 44).
                var rawRect = new Rectangle(this._left, this._top, rawInitialRect.Width - this._left - this._right, rawInitialRect.Height - this._top - this._bottom);
                this._textBox.SetFormattingRect(rawRect);
            }
        }
    }
}

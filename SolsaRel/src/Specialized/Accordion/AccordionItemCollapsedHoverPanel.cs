/*
 * Shows a hidden, transparent panel holding two 28-pixel image buttons, edit and delete, side by
 * side in its middle. Their clicks go to the owning AccordionContainerControl for whichever
 * AccordionItemPanel is currently stored in CurrentPanel. A click on the panel itself, outside the
 * buttons, acts like the edit button. Callers set CurrentPanel and, if wanted, a centered
 * background image through SetImage, then make the panel visible.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using SolsaRel.Skinning.CustomButton;

namespace SolsaRel.Specialized.Accordion
{
     // Hover indicator panel:
    internal sealed class AccordionItemCollapsedHoverPanel : Panel
    {
        // Owner:
        private readonly AccordionContainerControl _owner;

        // Constructor:
        public AccordionItemCollapsedHoverPanel(AccordionContainerControl owner)
        {
            _owner = owner;
            Visible = false;
            BackColor = Color.Transparent;
            Padding = new Padding(0);
            Margin = new Padding(0);
            // The buttons are placed using the client size at construction time. AnchorStyles.None
            // then keeps the pair centered when the panel is resized, because an unanchored
            // control moves by half of each size change.
            createButtons();
        }

        private void createButtons()
        {
            MySimpleButton editButton = new MySimpleButton
                                            {
                                                Anchor = AnchorStyles.None,
                                                ImageLocation = ImageLocation.MiddleCenter,
                                                Image = AccordionResources.pencil,
                                                ToolTip = AccordionResources.SR_Edit,
                                                Size = new Size(28, 28),
                                                AllowFocus = false,
                                                WantDrawFocusRectangle = false,
                                                BackColor = Color.Transparent,
                                            };

            editButton.Click += (sender, e) =>
                                    {
                                        handleEdit();
                                    };

            // Vertical centering example: with a 100-pixel-high client area, Top = (100 - 28) / 2
            // = 36.
            editButton.Top = (ClientSize.Height - editButton.Height)/2;
            // The pair is 28 + 3 + 28 = 59 pixels wide, including a 3-pixel gap. In a
            // 200-pixel-wide client area, edit starts at (200 - 59) / 2 = 70.
            editButton.Left = (ClientSize.Width - 
                              (editButton.Width*2 + 3))/2;
            Controls.Add(editButton);

            MySimpleButton deleteButton = new MySimpleButton()
                                            {
                                                Anchor = AnchorStyles.None,
                                                ImageLocation = ImageLocation.MiddleCenter,
                                                Image = AccordionResources.minus,
                                                ToolTip = AccordionResources.SR_Delete,
                                                Size = new Size(28, 28),
                                                AllowFocus = false,
                                                WantDrawFocusRectangle = false,
                                                BackColor = Color.Transparent
                                            };

            deleteButton.Click += (sender, e) =>
                                      {
                                          handleDelete();
                                      };

            deleteButton.Top = (ClientSize.Height - deleteButton.Height)/2;
            // Delete sits one button width plus the gap to the right of edit: 70 + 31 = 101 in the
            // 200-pixel example.
            deleteButton.Left = ((ClientSize.Width - 
                                  (deleteButton.Width*2 + 3))/2) + 
                                  + (deleteButton.Width + 3);
            Controls.Add(deleteButton);
        }

        public void SetImage(Image image)
        {
            BackgroundImageLayout = ImageLayout.Center;
            BackgroundImage = image;
        }

        /// <summary>
        /// The getter is private, so outside code can assign the target item but only this panel
        /// reads it.
        /// </summary>
        public AccordionItemPanel CurrentPanel { private get; set; }

        /// <summary>
        /// A click on the panel background raises the base Click event first and is then treated as
        /// an edit request.
        /// </summary>
        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);

            handleEdit();
        }

        private void handleEdit()
        {
            // An edit request is dropped without notice when no item panel is set.
            if (CurrentPanel != null)
            {
                _owner.CheckNotifyEdit(CurrentPanel);
            }
        }

        private void handleDelete()
        {
            // Unlike edit, this does not check CurrentPanel for null, so CheckNotifyDelete
            // receives whatever value is currently set.
            _owner.CheckNotifyDelete(CurrentPanel);
        }
    }
}

using System.ComponentModel.Design;
using System.Windows.Forms.Design;

namespace Genghis.Windows.Forms
{
    /// <summary>
    /// Designer of the <see cref="PictureBoxButton"/> control, which hands on its smart-tag panel.
    /// </summary>
    public class PictureBoxButtonDesigner : ControlDesigner
    {
        private DesignerActionListCollection actionLists;

        /// <summary>
        /// Gets the smart-tag action lists of the button.
        /// </summary>
        public override DesignerActionListCollection ActionLists
        {
            get
            {
                if (this.actionLists == null)
                {
                    this.actionLists = new DesignerActionListCollection();
                    this.actionLists.Add(new PictureBoxButtonActionList(this.Component));
                }
                return this.actionLists;
            }
        }
    }
}

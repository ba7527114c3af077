/*
 * Builds the designer smart-tag panel for a PictureBoxButton. It offers six properties under a
 * Behavior header, each with a display name and description. Reads go straight to the button.
 * Writes go through the property descriptor that GetPropertyByName finds by name, so they pass
 * through the designer's change handling rather than a direct assignment. The button comes from
 * the component given to the constructor.
 */
using System;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.ComponentModel.Design;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.ComponentModel.Design.Serialization;
using System.Drawing.Design;

namespace Genghis.Windows.Forms
{
    public class PictureBoxButtonActionList : System.ComponentModel.Design.DesignerActionList
	{
        private PictureBoxButton pictureBoxButton;
        private DesignerActionService designerActionSvc = null;

        public PictureBoxButtonActionList(IComponent control)
            : base(control)
        {
            // The as-cast gives null when the component is not a PictureBoxButton, and then every
            // getter and setter below throws.
            pictureBoxButton = control as PictureBoxButton;
            designerActionSvc = GetService(typeof(DesignerActionService)) as DesignerActionService;
        }

        public string NormalImage
        {
            get { return pictureBoxButton.NormalImage; }
            // Setting through the descriptor instead of pictureBoxButton.NormalImage lets the
            // designer register the change; the other five setters follow the same pattern.
            set { GetPropertyByName("NormalImage").SetValue(pictureBoxButton, value); }
        }

        public string BlinkImage
        {
            get { return pictureBoxButton.BlinkImage; }
            set { GetPropertyByName("BlinkImage").SetValue(pictureBoxButton, value); }
        }

        public string MouseOverImage
        {
            get { return pictureBoxButton.MouseOverImage; }
            set { GetPropertyByName("MouseOverImage").SetValue(pictureBoxButton, value); }
        }

        public string MousePressImage
        {
            get { return pictureBoxButton.MousePressImage; }
            set { GetPropertyByName("MousePressImage").SetValue(pictureBoxButton, value); }
        }

        public bool IsImageBlink
        {
            get { return pictureBoxButton.IsImageBlink; }
            set { GetPropertyByName("IsImageBlink").SetValue(pictureBoxButton, value); }
        }

        public int Interval
        {
            get { return pictureBoxButton.Interval; }
            set { GetPropertyByName("Interval").SetValue(pictureBoxButton, value); }
        }

        /// <summary>
        /// The first argument of each property item must match a public property name of this
        /// class, since the panel binds to the action list's members by that name.
        /// </summary>
        public override DesignerActionItemCollection GetSortedActionItems()
        {
            DesignerActionItemCollection collection = new DesignerActionItemCollection();
            collection.Add(new DesignerActionHeaderItem("Behavior"));
            collection.Add(new DesignerActionPropertyItem("NormalImage", "Normal Image", "Behavior", "Gets or sets the image file path which is used as default image."));
            collection.Add(new DesignerActionPropertyItem("BlinkImage", "Blink Image", "Behavior", "Gets or sets the blink image file path."));
            collection.Add(new DesignerActionPropertyItem("MouseOverImage", "MouseOver Image", "Behavior", "Gets or sets the image file path applied on mouseover."));
            collection.Add(new DesignerActionPropertyItem("MousePressImage", "MousePress Image", "Behavior", "Gets or sets the image file path applied on mouse press."));
            collection.Add(new DesignerActionPropertyItem("IsImageBlink", "Is Image Blink", "Behavior", "Gets or sets value which indicates whether to blink the image or not."));
            collection.Add(new DesignerActionPropertyItem("Interval", "Interval", "Behavior", "Gets or sets the interval between the blinking image."));

            return collection;
        }

        /// <summary>
        /// Looks the name up among the button's TypeDescriptor properties. An unknown name throws
        /// ArgumentException, with propName as the parameter name, rather than returning null to a
        /// setter that would dereference it.
        /// </summary>
        private PropertyDescriptor GetPropertyByName(String propName)
        {            
            PropertyDescriptor prop;
            prop = System.ComponentModel.TypeDescriptor.GetProperties(pictureBoxButton)[propName];

            if (null == prop)
            {
                throw new ArgumentException("Matching picture box button property not found!", propName);
            }
            else
            {
                return prop;
            }
        }
    }
}

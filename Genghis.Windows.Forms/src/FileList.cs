using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Text;
using System.Reflection;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Text;

namespace Genghis.Windows.Forms
{
    /// <summary>
    /// Represents the base class of the FileList control.
    /// </summary>
    [Designer(typeof(FileListDesigner))]
    [DefaultEvent("FileChanged")]
    [ToolboxBitmap(typeof(resfinder),"genghis.FileList.FileList.ico")]
    public class FileList : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Container component of this control.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ComboBox cmbFilter;
        private System.Windows.Forms.ListBox lstFiles;

        #region Control Members
        #region Event Delegates
        /// <summary>
        /// File changed event delegate.
        /// </summary>
        public delegate void FileChangeEventHandler(object sender, EventArgs e);
        /// <summary>
        /// Filter changed event delegate.
        /// </summary>
        public delegate void FilterChangeEventHandler(object sender, string filter);
        /// <summary>
        /// File Changed event.
        /// </summary>
        public event FileChangeEventHandler FileChanged;
        /// <summary>
        /// Filter Changed event.
        /// </summary>
        public event FilterChangeEventHandler FilterChanged;
        #endregion 

        #region "Functions"
        #region Initial Settings
        /// <summary>
        /// Dispose all the existing objects.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Contained components are disposed only when disposing; the base class is always
            // called.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Initialize the user controls.
        /// </summary>
        private void InitializeComponent()
        {
            // Instantiate each individual user controls.
            this.components = new System.ComponentModel.Container();
            this.cmbFilter = new System.Windows.Forms.ComboBox();
            this.lstFiles = new System.Windows.Forms.ListBox();

            this.SuspendLayout();
            
            this.cmbFilter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFilter.FormattingEnabled = true;
            this.cmbFilter.Location = new System.Drawing.Point(0,147);
            this.cmbFilter.Name = "cmbFilter";
            this.cmbFilter.Size = new System.Drawing.Size(171, 21);
            this.cmbFilter.TabIndex = 3;
            this.cmbFilter.SelectionChangeCommitted += new System.EventHandler(this.cmbFilter_SelectionChangeCommitted);
            // 
            // lstFiles
            // 
            this.lstFiles.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.lstFiles.FormattingEnabled = true;
            this.lstFiles.Location = new System.Drawing.Point(0, 0);
            this.lstFiles.Name = "lstFiles";
            this.lstFiles.Size = new System.Drawing.Size(171, 147);
            this.lstFiles.TabIndex = 2;
            this.lstFiles.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.lstFiles_DrawItem);
            this.lstFiles.SelectedIndexChanged += new System.EventHandler(this.lstFiles_SelectedIndexChanged);
            this.lstFiles.SizeChanged += new System.EventHandler(this.lstFiles_SizeChanged);
            this.lstFiles.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.lstFiles_MeasureItem);
            // 
            // FileList
            // 
            this.Controls.Add(this.cmbFilter);
            this.Controls.Add(this.lstFiles);
            this.Name = "FileList";
            this.Size = new System.Drawing.Size(171, 169);
            this.ResumeLayout(false);
           
            
        } 
        #endregion
        #endregion
        #endregion


        #region Fields
        private string strBasePath = string.Empty;
        private bool blnDisplayExtension = true;
        private string strFilter = string.Empty;
        private string strDefaultFilter = string.Empty;
        /// <summary>
        /// Namings of file seletion mode in the list.
        /// </summary>
        public enum SelectionModeType				
        {
            /// <summary>
            /// Single maps to SelectionMode.One. Multiple maps to MultiSimple, where each click
            /// toggles an entry without modifier keys.
            /// </summary>
            Single = 0,
            Multiple
        }
        /// <summary>
        /// Patterns from Filter split on '|'. They are rebuilt on each reload.
        /// </summary>
        private string[] fileExtensions;
        /// <summary>
        /// Paths from the most recent directory search. Each AddFileToList call replaces them.
        /// </summary>
        private string[] files;
        private SelectionModeType enmSelectionMode;		
        private System.Drawing.Image imgFileIcon;
        /// <summary>
        /// Tooltip of the list, made on the first selection and disposed with the components.
        /// </summary>
        private ToolTip oToolTip;
        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="FileList"/> class.
        /// </summary>
        public FileList()
        {
            InitializeComponent();
        }

        #region Properties
        /// <summary>
        /// Gets or sets the directory name from which the files are displayed.
        /// </summary>
		[Description("Determines the directory name from which the files are displayed.")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Category("Data")]
		public string BasePath
		{
			get
			{
				return strBasePath;
			}
			set
			{
                // Outside design mode every assignment reloads the list. Setting BasePath, Filter
                // and DefaultFilter one after another therefore reloads three times. While
                // BasePath is still empty, each reload stops right after clearing.
                strBasePath = value;
                if (!DesignMode)
                {
                    GetFilteredFiles();
                }
			}
		}

        /// <summary>
        /// Gets or sets a value indicating whether the list should display file extension or not.
        /// </summary>
		[Description("Determines whether to display the file extension or not.")]
		[Category("Data")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public bool DisplayExtension
		{
			get
			{
				return blnDisplayExtension;
			}
			set
			{
				blnDisplayExtension = value;
                // This applies only outside design mode and once the combo shows a filter. Writing
                // each item back makes the list box re-read its text with the new setting.
                if ((this.cmbFilter.Text.Length > 0) && !(this.DesignMode))
				{
                    FileItem fileInfo;
                    for (int counter = 0; counter < this.lstFiles.Items.Count; counter++)
					{
						fileInfo = (FileItem)this.lstFiles.Items[counter];
						fileInfo.DisplayExtension = this.blnDisplayExtension;
						this.lstFiles.Items[counter] = fileInfo;
					}
				}
			}
		}

        /// <summary>
        /// Gets or sets the file extensions to be filtered.
        /// </summary>
		[Description("Determines the filtering of files. Each filter should be seperated by '|' character.")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Category("Data")]
		public string Filter
		{
			get
			{
				return strFilter;
			}
			set
			{
                // A '|'-separated list of search patterns. For example, "*.txt|*.doc" gives two
                // combo entries.
                strFilter = value;
                if (!DesignMode)
                {
                    GetFilteredFiles();
                }
			}
		}

        /// <summary>
        /// Gets or sets the default file extension selection.
        /// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Category("Data")]
		[Description("Determines the default filter selecion.")]
		public string DefaultFilter
		{
			get
			{
				return strDefaultFilter;
			}
			set
			{
                strDefaultFilter = value;
                if (!DesignMode)
                {
                    GetFilteredFiles();
                }
			}
		}

        /// <summary>
        /// Gets or sets the file selection mode in the list.
        /// </summary>
		[Description("The file selection mode in the list.")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Category("Behavior")]
		public SelectionModeType FileSelectionMode
		{
			get
			{
				return enmSelectionMode;
			}
			set
			{
				enmSelectionMode = value;
				// With no items, the value is stored and applied when the list is next loaded.
				if (this.lstFiles.Items.Count > 0)
				{
                    switch (value)
                    {
                        case SelectionModeType.Single:
                            this.lstFiles.SelectionMode = System.Windows.Forms.SelectionMode.One;
                            break;
                        case SelectionModeType.Multiple:
                            this.lstFiles.SelectionMode = System.Windows.Forms.SelectionMode.MultiSimple;
                            break;
                        default:
                            break;
                    }
				}
			}
		}

        /// <summary>
        /// Gets the selected file index from the list.
        /// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Category("Behavior")]
		[Description("Gets the topmost selected file in the list.")]
        [Browsable(false)]
		public FileItem SelectedFile
		{
			get
			{
                // In multiple mode this is the lowest selected index.
                if (this.lstFiles.SelectedIndex >= 0)
				{
                    return (FileItem)(this.lstFiles.Items[this.lstFiles.SelectedIndex]);
				}
				else
				{
					return null;
				}
			}
		}

        /// <summary>
        /// Gets the selected file(s) from the list.
        /// </summary>
		[Category("Behavior")]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Description("Gets the selected files from the list.")]
		public FileItems SelectedFiles
		{
			get
			{
				// Returns null rather than an empty collection when nothing is selected.
				if (this.lstFiles.SelectedIndices.Count > 0)
				{
					FileItems fileItems = new FileItems();
					foreach (int Index in this.lstFiles.SelectedIndices)
					{
						fileItems.Add((FileItem)this.lstFiles.Items[Index]);
					}
					return fileItems;
				}
				else
				{
					return null;
				}
			}
		}
        #endregion

        #region Other Events.
        #region "Functions"
        /// <summary>
        /// Resize the list box.
        /// </summary>
        /// <param name="e">Event arguments</param>
        protected override void OnResize(EventArgs e)
        {
            try
            {
                // The list fills the height above the combo, e.g. 169 - 21 = 148 at the default
                // size. The list box may not take exactly the height asked for, so the control's
                // height is reset to the sum of the two and the combo is pinned to the bottom.
                this.lstFiles.Height = this.ClientSize.Height - this.cmbFilter.Height;
                this.ClientSize = new Size(this.ClientSize.Width, this.lstFiles.Height + this.cmbFilter.Height);
                this.lstFiles.Width = this.ClientSize.Width;
                this.cmbFilter.Width = this.ClientSize.Width; 
                this.cmbFilter.Top = this.ClientSize.Height - this.cmbFilter.Height;
                base.OnResize(e);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Changes the color of controls to match the changes of the parent controls.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnForeColorChanged(EventArgs e)
        {
            // The child controls follow this control's colors and font.
            this.lstFiles.ForeColor = this.ForeColor;
            this.cmbFilter.ForeColor = this.ForeColor;
            base.OnForeColorChanged(e);
        }

        /// <summary>
        /// Changes the color of controls to match the changes of the parent controls.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnBackColorChanged(EventArgs e)
        {
            this.lstFiles.BackColor = this.BackColor;
            this.cmbFilter.BackColor = this.BackColor;
            base.OnBackColorChanged(e);
        }

        /// <summary>
        /// Changes the color of controls to match the changes of the parent controls.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnFontChanged(EventArgs e)
        {
            this.lstFiles.Font = this.Font;
            this.cmbFilter.Font = this.Font;
            base.OnFontChanged(e);
        }

        /// <summary>
        /// Get the filtered files from the specified directory.
        /// </summary>
        public void GetFilteredFiles()
        {
            int intIndex = 0;
			try
            {
                // Both lists are cleared before any early return, so an empty BasePath leaves an
                // empty control.
                lstFiles.Items.Clear();
                cmbFilter.Items.Clear();
                
                //no directory specified to get the files.
				if (strBasePath.Trim().Length == 0)
				{
					return;
				}

                //get all the files with all extensions.
				if (strFilter.Trim().Length == 0 && strDefaultFilter.Trim().Length == 0)
				{
					// With neither filter given there is one "*.*" search. If it finds files,
					// "*.*" becomes the only combo entry.
					AddFileToList("*.*", true,true);
					SetIndex();
                    return;
				}

                //no filter specified but default filter is specified.
				if (strFilter.Trim().Length == 0 && strDefaultFilter.Trim().Length > 0)
				{
					AddFileToList(strDefaultFilter,true,true);
                    SetIndex();
                    return;
				}
				
                //filter is specified so get all the files that matches the filter.
				fileExtensions = strFilter.Split('|');

                if(strDefaultFilter.Length > 0)
                {
                    // intIndex is one past the position of the default filter in Filter, so it is
                    // greater than 0 wherever Filter holds it, the first position included.
                    intIndex = strFilter.IndexOf(strDefaultFilter) + 1;
                }
                else
                {
                    intIndex = 0;
                }

                //default filter is found in the filter
				if (intIndex > 0)
				{
					// The default filter is loaded first and stays the first combo entry. The
					// remaining patterns are added without checking whether they match any file.
					AddFileToList(strDefaultFilter,true,true);
					for (int intCounter = 0; intCounter < fileExtensions.Length; intCounter++)
					{
						if (!fileExtensions[intCounter].Equals(strDefaultFilter))
						{
							cmbFilter.Items.Add(fileExtensions[intCounter]);
						}
					}
                    SetIndex();
				}
				else
				{
					// Every pattern's files are appended to one list. A pattern enters the combo
					// only if it matched at least one file.
					for (int intCounter = 0; intCounter < fileExtensions.Length; intCounter++)
					{
						AddFileToList(fileExtensions[intCounter],false,true);
					}
				}
                SetIndex();
			}
            catch (UnauthorizedAccessException)
            {
                // Access errors are shown to the user. The lists keep whatever was added before
                // the error.
                MessageBox.Show("Unauthorized Access to " + strBasePath, "Unauthorized Access", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            catch(Exception)
			{
			}
		}

        private void AddFileToList(string fileExtension, bool clearFileList, bool addToFilterCombo)
        {
            if (clearFileList)
            {
                lstFiles.Items.Clear();
            }
            // fileExtension is a Directory.GetFiles search pattern such as "*.txt". Only the top
            // directory is searched.
            files = Directory.GetFiles(strBasePath, fileExtension);
            // A pattern with no matches adds nothing, not even a combo entry.
            if (files.Length > 0)
            {
                if (addToFilterCombo)
                {
                    cmbFilter.Items.Add(fileExtension);
                }
                foreach (string file in files)
                {
                    // Each item captures the DisplayExtension value current at its creation.
                    if (blnDisplayExtension)
                    {
                        lstFiles.Items.Add(new FileItem(file, true));
                    }
                    else
                    {
                        lstFiles.Items.Add(new FileItem(file, false));
                    }
                }
            }
        }

        /// <summary>
        /// Set the index numbering.
        /// </summary>
        private void SetIndex()
        {
            if (this.lstFiles.Items.Count > 0)
            {
                // Setting SelectedIndex raises SelectedIndexChanged, which builds the tooltip and
                // raises FileChanged. Setting the combo's index in code does not raise
                // SelectionChangeCommitted, so the list is not reloaded. The stored selection
                // mode is applied first, now that the list holds files.
                this.FileSelectionMode = this.enmSelectionMode;
                this.lstFiles.SelectedIndex = 0;
            }
            if (this.cmbFilter.Items.Count > 0)
            {
                this.cmbFilter.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Retrieves a property pointed by the property name of the object.
        /// </summary>
        /// <param name="obj">Object whose property can be used.</param>
        /// <param name="propertyName">Name of the property.</param>
        /// <returns>Property value of the object.</returns>
        private int GetParameter(object obj, string propertyName)
        {
            try
            {
                // Returns -1 for a null object, an empty name, a missing property, a null value,
                // or a value Convert.ToInt32 cannot convert.
                if ((obj == null) || (propertyName == string.Empty))
                {
                    return -1;
                }
                PropertyInfo propInfo = obj.GetType().GetProperty(propertyName);
                if (propInfo != null)
                {
                    object propertyValue = propInfo.GetValue(obj, null);
                    if (propertyValue != null)
                    {
                        return Convert.ToInt32(propertyValue);
                    }
                }
                return -1;
            }
            catch (Exception)
            {
                return -1;
            }
        }
        #endregion

        #region Events
        /// <summary>
        /// Show the tool tip which contains File Name, File Date created and File Size.
        /// </summary>
        private void lstFiles_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (this.lstFiles.SelectedIndex >= 0)
                {
                    // The tooltip appears 500 ms after hovering and hides after 2000 ms.
                    // ShowAlways lets it appear while the form is inactive.
                    if (this.oToolTip == null)
                    {
                        this.oToolTip = new ToolTip(this.components);
                    }
                    oToolTip.Tag = ((FileItem)(this.lstFiles.Items[this.lstFiles.SelectedIndex])).FullPath;
                    oToolTip.AutoPopDelay = 2000;
                    oToolTip.InitialDelay = 500;
                    oToolTip.ReshowDelay = 0;
                    oToolTip.ShowAlways = true;

                    //Set a FileInfo object to be the selected file so we can retrieve the 
                    //Date created and the File Size.
                    FileInfo selectedFile = new FileInfo(((FileItem)(this.lstFiles.Items[this.lstFiles.SelectedIndex])).FullPath);

                    //Create a StringBuilder for the tooltip text.
                    StringBuilder toolTipText = new StringBuilder();
                    toolTipText.Append("Name: " + ((FileItem)(this.lstFiles.Items[this.lstFiles.SelectedIndex])).FileName + "\n");
                    toolTipText.Append("Date Created: " + selectedFile.CreationTime.ToShortDateString() + "\n");
                    // The size is in bytes. The date uses the current culture's short date format.
                    toolTipText.Append("FileSize: " + selectedFile.Length.ToString());

                    //Set the tooltip to appear when the mouse moves over the list.
                    oToolTip.SetToolTip(this.lstFiles, toolTipText.ToString());

                    //Call event handler.
                    if (this.FileChanged != null)
                    {
                        // Raised only when an entry is selected, with the list box as sender.
                        this.FileChanged(sender, e); 
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Measures the item to be drawn.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lstFiles_MeasureItem(object sender, MeasureItemEventArgs e)
        {
            e.ItemHeight = 80;
        }

        /// <summary>
        /// Draw the list item on the List Box.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lstFiles_DrawItem(object sender, DrawItemEventArgs e)
        {
            try
            {
                if (!this.DesignMode)
                {
                    if (this.lstFiles.Items.Count > 0)
                    {
                        // Rows are 18 pixels high, room for a 16-pixel small icon.
                        this.lstFiles.ItemHeight = 18;
                        e.DrawBackground(); // Draw the background first.
                        // Get the bounds for the text rectangle in the list box
                        Rectangle r = new Rectangle(e.Bounds.X + 1, e.Bounds.Y + 1,
                                                      e.Bounds.Width - 5, e.Bounds.Height - 3);

                        // In this class the entry is a FileItem, as the icon lookup below relies
                        // on.
                        object obj = this.lstFiles.Items[e.Index];

                        #region File Icon from File.
                        //store the icon image to access its size.
                        Icon icon = IconReader.GetFileIcon(((FileItem)(this.lstFiles.Items[e.Index])).FullPath, IconReader.EnumIconSize.Small, false);
                        imgFileIcon = icon.ToBitmap();
                        icon.Dispose();
                        SizeF imgSize = imgFileIcon.PhysicalDimension;
                        // The icon is centered vertically. For a row from 36 to 54 with a 16-pixel
                        // icon, y = 45 - 8 = 37.
                        e.Graphics.DrawImage(imgFileIcon, e.Bounds.X + 5, (e.Bounds.Bottom + e.Bounds.Top)/2 - imgSize.Height/2);
                        imgFileIcon.Dispose();
                        // The text starts 25 pixels to the right, past the icon.
                        r.Offset(25,0);
                        #endregion

                        if (obj != null)
                        {
                            string strObjectValue = string.Empty;
                            // With DisplayMember set, the text comes from that property by
                            // reflection. Otherwise it comes from FileItem.ToString, which honours
                            // DisplayExtension.
                            if (this.lstFiles.DisplayMember != string.Empty)
                            {
                                PropertyInfo propInfo = obj.GetType().GetProperty(this.lstFiles.DisplayMember);
                                if (propInfo != null)
                                {
                                    strObjectValue = propInfo.GetValue(obj, null).ToString();
                                }
                            }
                            else
                            {
                                strObjectValue = obj.ToString();
                            }
                            StringFormat sf = new StringFormat();
                            sf.Alignment = StringAlignment.Near;
                            SolidBrush textBrush = new SolidBrush(e.ForeColor);
                            e.Graphics.DrawString(strObjectValue, e.Font,
                                     textBrush, r);
                            textBrush.Dispose();
                            sf.Dispose();
                        }
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Indicate the file type.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbFilter_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // The combo items stay as they are; only the file list is reloaded for the chosen
            // pattern.
            AddFileToList(this.cmbFilter.Items[this.cmbFilter.SelectedIndex].ToString(), true, false);
            if (this.FilterChanged != null)
            {
                // Subscribers receive this control as sender and the chosen pattern as a string.
                this.FilterChanged(this, this.cmbFilter.Items[this.cmbFilter.SelectedIndex].ToString());
            }
        }

        /// <summary>
        /// Handles the resize event of the list box control.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lstFiles_SizeChanged(object sender, EventArgs e)
        {
            try
            {
                // Same layout rules as OnResize, applied when the list box's own size changes.
                this.lstFiles.Height = this.ClientSize.Height - this.cmbFilter.Height;
                this.ClientSize = new Size(this.ClientSize.Width, this.lstFiles.Height + this.cmbFilter.Height);
                this.lstFiles.Width = this.ClientSize.Width;
                this.cmbFilter.Width = this.ClientSize.Width;
                this.cmbFilter.Top = this.ClientSize.Height - this.cmbFilter.Height;
            }
            catch (Exception)
            {
                throw;
            }
        }
        #endregion 
        #endregion
    }

    /// <summary>
    /// Represents the FileItem class.
    /// </summary>
    public class FileItem
    {
        /// <summary>
        /// All data comes from this FileInfo, created once. It caches file state after the first
        /// read. FileSize throws if the file no longer exists.
        /// </summary>
        FileInfo fileInformation;
        private string strFullPath = string.Empty;
        private bool blnShowExtension = true;

        /// <summary>
        /// Initializes a new instance of the <see cref="FileItem"/> class.
        /// </summary>
        /// <param name="filePath">Full path of the file</param>
        /// <param name="showExtension">Indicate whether to display the file extension or not.</param>
        public FileItem(string filePath, bool showExtension)
        {
            strFullPath = filePath;
            blnShowExtension = showExtension;
            fileInformation = new FileInfo(strFullPath);
        }

        /// <summary>
        /// Enable file extension display.
        /// </summary>
        /// <value>
        /// Boolean value.
        /// </value>
        public bool DisplayExtension
        {
            // Write-only. It changes only what ToString returns.
            set
            {
                blnShowExtension = value;
            }
        }

        /// <summary>
        /// Creation time of the file.
        /// </summary>
        /// <value>
        /// <see cref="DateTime"/> value.
        /// </value>
        public DateTime CreationTime
        {
            get
            {
                return fileInformation.CreationTime;
            }
        }

        /// <summary>
        /// Directory Name of the file.
        /// </summary>
        /// <value>
        /// Directory name.
        /// </value>
        public string DirectoryName
        {
            get
            {
                return fileInformation.DirectoryName;
            }
        }

        /// <summary>
        /// File extension.
        /// </summary>
        /// <value>
        /// File extension.
        /// </value>
        /// <example>.aspx</example>
        public string Extension
        {
            get
            {
                return fileInformation.Extension;
            }
        }

        /// <summary>
        /// File size.
        /// </summary>
        /// <value>
        /// File size in bytes.
        /// </value>
        public Int64 FileSize
        {
            get
            {
                return fileInformation.Length;
            }
        }

        /// <summary>
        /// Full file path.
        /// </summary>
        /// <value>
        /// Complete file path.
        /// </value>
        public string FullPath
        {
            get
            {
                // FileInfo.FullName is absolute even when filePath was relative.
                return fileInformation.FullName;
            }
        }

        /// <summary>
        /// Whether the file is read only or not.
        /// </summary>
        /// <value>
        /// Boolean value.
        /// </value>
        public bool IsReadOnly
        {
            get
            {
                return fileInformation.IsReadOnly;
            }
        }

        /// <summary>
        /// File name of the item.
        /// </summary>
        /// <value>
        /// File name.
        /// </value>
        public string FileName
        {
            get
            {
                return fileInformation.Name;
            }
        }

        /// <summary>
        /// Gets the string representation of the file.
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            if (blnShowExtension)
            {
                return fileInformation.Name;
            }
            else
            {
                // Extension already starts with a dot, so this string is one longer, and the +1
                // below offsets that. For "report.txt", "..txt" has length 5, and 10 - 5 + 1 = 6
                // gives "report". For a name with no extension, "." has length 1 and the full name
                // is returned.
                string extension = "." + fileInformation.Extension;
                return fileInformation.Name.Substring(0, fileInformation.Name.Length - extension.Length + 1);
            }
        }
    }
}

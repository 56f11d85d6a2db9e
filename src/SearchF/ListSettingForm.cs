/*
 * Dialog that shows and collects list output options through its four public properties, which
 * read and write the controls directly. The options are the item type (all, path or name), a
 * header flag, a separator taken as free combo box text, and an extension flag. CheckedChanged
 * enables only the options that apply to the chosen item type.
 */
using System;
using System.Windows.Forms;

namespace SearchF
{
    public partial class ListSettingForm : Form
    {
        #region Public Constructors

        //*****************************************************************************
        //コンストラクタ
        //*****************************************************************************
        public ListSettingForm()
        {
            InitializeComponent();
        }

        #endregion Public Constructors

        #region Public Properties

        //*****************************************************************************
        //プロパティ
        //*****************************************************************************
        public ListItemType ListItemType
        {
            get
            {
                // Radio buttons are checked in order All, then Path, and anything else, including
                // no button checked, is reported as Name.
                if (radioButtonAll.Checked)
                {
                    return ListItemType.All;
                }
                else if (radioButtonPath.Checked)
                {
                    return ListItemType.Path;
                }
                else
                {
                    return ListItemType.Name;
                }
            }
            set
            {
                // A value outside the three named cases matches no branch, so the current
                // selection stays as it is.
                switch (value)
                {
                    case ListItemType.All:
                        radioButtonAll.Checked = true;
                        break;

                    case ListItemType.Path:
                        radioButtonPath.Checked = true;
                        break;

                    case ListItemType.Name:
                        radioButtonName.Checked = true;
                        break;
                }
            }
        }

        public bool ListWithHeader
        {
            get
            {
                return checkBoxWithHeader.Checked;
            }
            set
            {
                checkBoxWithHeader.Checked = value;
            }
        }

        public string ListSeparator
        {
            get
            {
                // Returns whatever text the combo box holds, typed or picked, so the result may be
                // empty or any string.
                return comboBoxSeparator.Text;
            }
            set
            {
                comboBoxSeparator.Text = value;
            }
        }

        public bool ListWithExtension
        {
            get
            {
                return checkBoxWithExtension.Checked;
            }
            set
            {
                checkBoxWithExtension.Checked = value;
            }
        }

        #endregion Public Properties

        #region Private Methods

        /// <summary>
        /// Keeps the options consistent with the item type: the header applies only to All, the
        /// separator panel only to Path or Name, and the extension option only to Name.
        /// </summary>
        private void CheckedChanged(object sender, EventArgs e)
        {
            checkBoxWithHeader.Enabled = radioButtonAll.Checked;
            panelSeparator.Enabled = !radioButtonAll.Checked;
            checkBoxWithExtension.Enabled = radioButtonName.Checked;
        }

        #endregion Private Methods
    }
}

/*
 * Dialog that shows a message and returns typed text through Value; a null caption falls back to
 * the product name.
 */
using System.Windows.Forms;

namespace SearchF
{
    public partial class InputForm : Form
    {
        #region Public Constructors

        //*****************************************************************************
        //コンストラクタ (captionがnullなら製品名)
        //*****************************************************************************
        public InputForm(string message, string caption)
        {
            InitializeComponent();
            labelMessage.Text = message;
            Text = caption ?? Application.ProductName;
        }

        #endregion Public Constructors

        #region Public Properties

        public string Value
        {
            // Value reads and writes the text box directly, so setting it before showing the
            // dialog pre-fills the input.
            get
            {
                return textBoxValue.Text;
            }
            set
            {
                textBoxValue.Text = value;
            }
        }

        #endregion Public Properties
    }
}

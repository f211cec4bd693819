/*
 * Turns text typed into a multiline box into the byte array that a caller of ShowDialog reads from
 * symbBytes. OK splits the text into tokens and parses them in order. It then either stores them
 * all and closes with DialogResult.OK, or stops at the first token that is not a byte and keeps
 * the dialog open. Cancel closes through the button's DialogResult and leaves symbBytes untouched.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace ArduinoFontEditor
{
    /// <summary>
    /// Takes the bytes of one custom symbol as they stand in an Arduino font array: decimal or 0x
    /// hex, separated by commas, spaces or line breaks.
    /// </summary>
    public class FormImportSymbolData : Form
    {
        #region Fields
        /// <summary>
        /// Filled by OK; the caller reads it after the dialog closes with DialogResult.OK.
        /// </summary>
        public byte[] symbBytes = null;
        #endregion
        #region Constructors
        public FormImportSymbolData()
        {
            InitializeComponent();
        }
        #endregion
        #region Controls Event Handlers
        private void BTN_OK_Click(object sender, EventArgs e)
        {
            List<byte> bytes = new List<byte>();
            // A token is any run with no comma or whitespace, so "0x18,, 200" yields two tokens;
            // empty text yields none, and OK stores an empty, not null, array.
            foreach (Match m in Regex.Matches(TBX_Bytes.Text, @"[^,\s]+"))
            {
                bool hex = m.Value.StartsWith("0x", StringComparison.OrdinalIgnoreCase);
                byte b;
                // The 0x prefix is cut because AllowHexSpecifier takes bare hex digits only.
                // NumberStyles.None rejects signs, spaces and separators, so "-1", "0x" and "0x1G"
                // fail, and "300" fails as past 255.
                if (!byte.TryParse(hex ? m.Value.Substring(2) : m.Value, hex ? NumberStyles.AllowHexSpecifier : NumberStyles.None, CultureInfo.InvariantCulture, out b))
                {
                    // Not a byte: the dialog stays open with the token selected.
                    TBX_Bytes.Focus();
                    TBX_Bytes.Select(m.Index, m.Length);
                    return;
                }
                bytes.Add(b);
            }
            // Reached only when every token parsed, so a failed OK leaves symBits' previous value
            // in symbBytes as it was.
            symbBytes = bytes.ToArray();
            DialogResult = DialogResult.OK;
            Close();
        }
        #endregion
        #region Windows Form Designer generated code
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TextBox TBX_Bytes;
        private System.Windows.Forms.Button BTN_OK;
        private System.Windows.Forms.Button BTN_Cancel;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support
        /// </summary>
        private void InitializeComponent()
        {
            this.TBX_Bytes = new System.Windows.Forms.TextBox();
            this.BTN_OK = new System.Windows.Forms.Button();
            this.BTN_Cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // TBX_Bytes
            // 
            this.TBX_Bytes.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.TBX_Bytes.Location = new System.Drawing.Point(12, 12);
            this.TBX_Bytes.Multiline = true;
            this.TBX_Bytes.Name = "TBX_Bytes";
            this.TBX_Bytes.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.TBX_Bytes.Size = new System.Drawing.Size(360, 180);
            this.TBX_Bytes.TabIndex = 0;
            // 
            // BTN_OK
            // 
            this.BTN_OK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.BTN_OK.Location = new System.Drawing.Point(216, 201);
            this.BTN_OK.Name = "BTN_OK";
            this.BTN_OK.Size = new System.Drawing.Size(75, 23);
            this.BTN_OK.TabIndex = 1;
            this.BTN_OK.Text = "OK";
            this.BTN_OK.UseVisualStyleBackColor = true;
            this.BTN_OK.Click += new System.EventHandler(this.BTN_OK_Click);
            // 
            // BTN_Cancel
            // 
            this.BTN_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.BTN_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BTN_Cancel.Location = new System.Drawing.Point(297, 201);
            this.BTN_Cancel.Name = "BTN_Cancel";
            this.BTN_Cancel.Size = new System.Drawing.Size(75, 23);
            this.BTN_Cancel.TabIndex = 2;
            this.BTN_Cancel.Text = "Cancel";
            this.BTN_Cancel.UseVisualStyleBackColor = true;
            // 
            // FormImportSymbolData
            // 
            this.AcceptButton = this.BTN_OK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.BTN_Cancel;
            this.ClientSize = new System.Drawing.Size(384, 236);
            this.Controls.Add(this.TBX_Bytes);
            this.Controls.Add(this.BTN_OK);
            this.Controls.Add(this.BTN_Cancel);
            this.MinimumSize = new System.Drawing.Size(200, 150);
            this.Name = "FormImportSymbolData";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Import custom symbol (bytes: 0x18, 0x3C, 200 ...)";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}

/*
 * Shows one font glyph as an enlarged grid of cells, lets the pointer paint cells on and off, and
 * shifts the glyph one cell at a time through a larger work array. The glyph is held twice: as
 * bits in symbTestBits, and centred inside symbCopyMoveTest, a bit field two or three glyphs wide
 * and tall with empty margins around it. BitsSymbolToArray and BitsArrayToSymbol copy that glyph
 * window between the two arrays, and MoveSymbol rotates the work array and then copies the window
 * back. RedrawScreen reallocates the off-screen buffers, rebuilds the cell paths and repaints
 * everything, and between redraws the hover, key and mouse handlers draw highlights straight into
 * the grid buffer.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace ArduinoFontEditor
{
    /// <summary>
    /// Owns every buffer, array and handler; the designer part at the end places the buttons on
    /// panel1, whose height is taken off the drawing area.
    /// </summary>
    public class FormTestMoveSymbol : Form
    {
        #region Fields
        //Graphics buffers
        private BufferedGraphics bigSymGrp;
        /// <summary>
        /// Off-screen buffer for the one-line info strip below the grid; DrawInfoText renders and
        /// disposes it, and GraphicsPreinit allocates a new one on each redraw.
        /// </summary>
        private BufferedGraphics bigInfoGrp;
        /// <summary>
        /// Shared buffer context from BufferedGraphicsManager.Current; its MaximumBuffer is set to
        /// the form size before both buffers are allocated from it.
        /// </summary>
        private BufferedGraphicsContext frmContextGrp;
        /// <summary>
        /// Form surface from CreateGraphics that both buffers render onto; a new one is taken on
        /// every redraw.
        /// </summary>
        private Graphics frmGrp;

        //View areas
        private Rectangle bigSymFullRect;
        /// <summary>
        /// Full grid area shrunk by bigSymFrameSize on each side; cells are laid out from its
        /// top-left corner, and it is the clip region the hover handler uses to tell whether the
        /// pointer is over the grid.
        /// </summary>
        private Rectangle bigSymAreaRect;
        private Rectangle BigInfoFullRect;
        private Rectangle bigInfoRect;
        /// <summary>
        /// Width and height of one enlarged cell, fitted so the shown grid plus its one-pixel gaps
        /// fills bigSymAreaRect; GetBigPixSizes has worked numbers.
        /// </summary>
        private float bigPointSizeX;
        private float bigPointSizeY;

        //Symbol and copy array datas
        private int symBitsToLine;
        /// <summary>
        /// Bytes in one glyph, one byte per eight pixels: 16 x 8 / 8 = 16 with the defaults.
        /// </summary>
        private int symTotalBytes;
        private int symTotalBits;
        private int copyPixelsX;
        private int copyPixelsY;
        /// <summary>
        /// Index in symbCopyMoveTest where glyph row 0 starts; 136 in the half layout, which is row
        /// 4, column 8 of a 32-wide work grid.
        /// </summary>
        private int symCopyfirstLineShift;
        /// <summary>
        /// Step in symbCopyMoveTest from one glyph row to the next, equal to the work grid width
        /// (32 or 48); MoveSymbol also rotates by this amount to shift by a whole row.
        /// </summary>
        private int symCopylineShift;
        private int symCopyTotalArraySize;
        /// <summary>
        /// Raw glyph bytes, filled from one of the symbFig patterns.
        /// </summary>
        private byte[] symbTestBytes;
        /// <summary>
        /// Glyph as one bool per pixel, row after row, built from symbTestBytes by
        /// TestSymbolCreate.
        /// </summary>
        private bool[] symbTestBits;
        /// <summary>
        /// Work grid holding the glyph in its centre with margins around it; moves rotate this
        /// array, so glyph bits can travel into the margins and come back.
        /// </summary>
        private bool[] symbCopyMoveTest;

        //Drawn pixels
        private System.Drawing.Drawing2D.GraphicsPath[] symbPixPaths;
        private Pen[] symbPixPens;
        private int[] symbPixIndex;
        /// <summary>
        /// Points at symbTestBits or symbCopyMoveTest, whichever grid is shown, so edits made
        /// through it change that array directly.
        /// </summary>
        private bool[] symBits;

        //Mouse state
        private bool inRegion;
        /// <summary>
        /// Set by the hover handler whenever it paints a cell with a button held, and cleared on
        /// MouseUp; MouseDown paints only while it is false.
        /// </summary>
        private bool changed;
        private bool loaded;
        /// <summary>
        /// Cell under the pointer, or -1 when the pointer is not over a cell; the key and
        /// mouse-down handlers act only when it is set.
        /// </summary>
        private int curPixelIndex = -1;
        /// <summary>
        /// Cell currently drawn in the highlight colour, repainted in its bit colour when the
        /// pointer moves on; -1 when none is highlighted.
        /// </summary>
        private int lastPixelIndex = -1;
        /// <summary>
        /// Top-left corner of the last highlighted cell; a Ctrl+left drag compares it with the new
        /// cell to choose the move direction.
        /// </summary>
        private PointF lastSelectedPixelPointF;

        //Repeated move timer
        private Timer tmrRepeat;

        //Drawing parameters
        private bool sFill = true;
        /// <summary>
        /// Together with sFill above, sNums and sBack steer how the hover and key handlers repaint
        /// a cell: filled or outlined, with or without its index, and the text colour of outlined
        /// off cells.
        /// </summary>
        private bool sNums = true;
        private bool sBack = true;
        private Color allBackColor = Color.Black;
        private Color bigSymBackColor = Color.DimGray;
        private Color bigInfoBackColor = Color.Black;
        private Color bigInfoForeColor = Color.Aqua;
        private Color pixOnColor = Color.White;
        private Color pixOffColor = Color.Black;
        private Font bigInfoFont = new Font(@"lucida", 12f, FontStyle.Regular);
        private string infoSampleText = @"Sample text for big symbol test! Bytes arrayOrig:16, arrayCopy:16X9=144";
        private string infoText = string.Empty;
        /// <summary>
        /// Gap in pixels between neighbouring cells, subtracted once per gap when the cell size is
        /// computed.
        /// </summary>
        private int bigSymPixDist = 1;
        /// <summary>
        /// Border left around both the grid and the info strip, on every side.
        /// </summary>
        private int bigSymFrameSize = 2;
        /// <summary>
        /// Height of the info strip; together with panel1's height it is taken from the client
        /// height to get the grid height.
        /// </summary>
        private int bigInfoPanelHeight = 21;

        //Test symbols
        private int sIndex = 0;
        /// <summary>
        /// Test pattern 0: rows alternate 170,170 and 85,85, which read most significant bit first
        /// give 1010... and 0101..., a checkerboard over the 16 x 8 grid.
        /// </summary>
        private byte[] symbFig1 = new byte[] { 170, 170, 85, 85, 170, 170, 85, 85, 170, 170, 85, 85, 170, 170, 85, 85 };
        private byte[] symbFig2 = new byte[] { 0, 0, 53, 84, 32, 0, 46, 252, 63, 116, 0, 4, 42, 172, 0, 0 };
        /// <summary>
        /// Test pattern 2: sixteen zero bytes, every pixel off.
        /// </summary>
        private byte[] symbFig3 = new byte[16];
        /// <summary>
        /// Test pattern 3: every byte 255, every pixel on.
        /// </summary>
        private byte[] symbFig4 = new byte[] { 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255 };

        //Symbol sizes
        private bool fullSizeCopy = false;
        /// <summary>
        /// Bits per byte when glyph bytes are split into pixels; glyph width times height must be a
        /// multiple of it for symTotalBytes to cover every pixel.
        /// </summary>
        private int symBitSize = 8;
        /// <summary>
        /// Glyph size in pixels; with a width of 16, each row takes two bytes.
        /// </summary>
        private int symbPixelsX = 16;
        private int symbPixelsY = 8;
        /// <summary>
        /// Layout mode: 1 reads each byte most significant bit first and lays cells out row by row;
        /// SymbDataPreInit sets sizes only for this mode.
        /// </summary>
        private int sMode = 1;
        /// <summary>
        /// Work array size in glyph areas for the full layout, a 3 x 3 block.
        /// </summary>
        private int symCopyArraySize = 9;
        /// <summary>
        /// Work array size in glyph areas for the half layout, a 2 x 2 block.
        /// </summary>
        private int symHalfCopyArraySize = 4;
        #endregion
        #region Constructors
        public FormTestMoveSymbol()
        {
            // Runs first, because GetBigPixSizes reads panel1.Height and CBX_ShowCopyArray.Checked
            // from the designer controls.
            InitializeComponent();

            FormPreinit();

            // Sizes and arrays must exist before TestSymbolCreate writes into them and
            // BitsSymbolToArray copies between them.
            SymbDataPreInit();

            TestSymbolCreate();

            // Puts the fresh glyph in the centre of the work grid, so both views agree from the
            // start.
            BitsSymbolToArray();

            GraphicsPreinit();

            // Reports symTotalBits, symCopyfirstLineShift, symCopylineShift and
            // symCopyTotalArraySize; with the default half layout these are 128, 136, 32 and 512.
            infoText = @"Бит/символ:" + symTotalBits.ToString() +
                ", Осн.смещ:" + symCopyfirstLineShift.ToString() +
                ", Лин.смещ:" + symCopylineShift.ToString() +
                ", всего бит в копии:" + symCopyTotalArraySize.ToString();
        }
        #endregion
        #region Pre-initialization
        /// <summary>
        /// Form Pre-init. Create Timer for Repeated Move
        /// </summary>
        void FormPreinit()
            {
            // One timer drives held-button repeats for all four directions; its Tag holds the
            // direction index passed to MoveSymbol.
            tmrRepeat = new Timer();
            // Ticks every 100 ms, about ten moves per second while an arrow button is held.
            tmrRepeat.Interval = 100;
            tmrRepeat.Tick += new EventHandler(TmrRepeat_Tick);
            }
        /// <summary>
        /// Repeated Move Timer Tick
        /// </summary>
        private void TmrRepeat_Tick(object sender, EventArgs e)
        {
            // Each Start is preceded by setting Tag to 0-3, so the unboxing cast reads the
            // direction of the button that started the timer.
            MoveSymbol((int)tmrRepeat.Tag);
            RedrawScreen();
        }
        /// <summary>
        /// Graphics Buffers pre-initialization
        /// </summary>
        private void GraphicsPreinit()
        {
            //calculate big pix sizes and positions
            GetBigPixSizes();

            //Graphics BUFFERS
            this.frmContextGrp = BufferedGraphicsManager.Current;
            // The limit is the whole form size, which covers both buffers since both lie inside
            // the client area.
            this.frmContextGrp.MaximumBuffer = new Size(this.Width, this.Height);

            //Release the previous Symbol Graphics Buffer and form Graphics
            if (this.bigSymGrp != null) this.bigSymGrp.Dispose();
            // Called on every redraw, so the previous form surface is released before a new one is
            // taken at the current form size.
            if (this.frmGrp != null) this.frmGrp.Dispose();
            this.frmGrp = this.CreateGraphics();

            //Symbol Graphics Buffer
            this.bigSymGrp = this.frmContextGrp.Allocate(this.frmGrp,
                new Rectangle(this.bigSymFullRect.Location, this.bigSymFullRect.Size));

            //Quality
            this.bigSymGrp.Graphics.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
            // SourceOver with no smoothing keeps cell edges sharp and lets index text blend over
            // the filled cells.
            this.bigSymGrp.Graphics.CompositingMode = System.Drawing.Drawing2D.CompositingMode.SourceOver;
            this.bigSymGrp.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.None;

            //Info Panel Graphics Buffer
            this.bigInfoGrp = this.frmContextGrp.Allocate(this.frmGrp,
                new Rectangle(this.BigInfoFullRect.Location, this.BigInfoFullRect.Size));

            //Quality
            this.bigInfoGrp.Graphics.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
            this.bigInfoGrp.Graphics.CompositingMode = System.Drawing.Drawing2D.CompositingMode.SourceOver;
            this.bigInfoGrp.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.None;

            //Graphics Clip Region
            this.bigSymGrp.Graphics.SetClip(bigSymAreaRect);
            //Graphics Clip Region
            this.bigInfoGrp.Graphics.SetClip(this.bigInfoRect);
        }
        /// <summary>
        /// Calculate big View Size
        /// </summary>
        private void GetBigPixSizes()
        {
            //big symbols region
            this.bigSymFullRect = new Rectangle(
                this.ClientRectangle.X,
                this.ClientRectangle.Y,
                this.ClientRectangle.Width,
                this.ClientRectangle.Height - this.bigInfoPanelHeight - panel1.Height);

            //in frame
            this.bigSymAreaRect = new Rectangle(
                this.bigSymFullRect.X + this.bigSymFrameSize,
                this.bigSymFullRect.Y + this.bigSymFrameSize,
                this.bigSymFullRect.Width - this.bigSymFrameSize * 2,
                this.bigSymFullRect.Height - this.bigSymFrameSize * 2);

            //Big info area
            this.BigInfoFullRect = new Rectangle(
                this.bigSymFullRect.X,
                this.bigSymFullRect.Bottom,
                this.bigSymFullRect.Width,
                this.bigInfoPanelHeight);

            //Big info rectangle
            this.bigInfoRect = new Rectangle(
                this.BigInfoFullRect.X + this.bigSymFrameSize,
                this.BigInfoFullRect.Y + this.bigSymFrameSize,
                this.BigInfoFullRect.Width - this.bigSymFrameSize * 2,
                this.BigInfoFullRect.Height - this.bigSymFrameSize * 2);

            //RECALCULATE point size (big pixel)
            if (CBX_ShowCopyArray.Checked)
            {
                // sMode 0 and 1 compute the same sizes; only the checkbox chooses between the work
                // grid and the glyph grid.
                if (sMode == 0)
                {
                    // Cell size = (area size - gaps) / cells. With the 780 x 756 area from the
                    // designer size, the 32 x 16 work grid gives (780 - 31) / 32 = 23.40625 by
                    // (756 - 15) / 16 = 46.3125.
                    this.bigPointSizeX = (this.bigSymAreaRect.Width - this.bigSymPixDist * (copyPixelsX - 1f)) / copyPixelsX;
                    this.bigPointSizeY = (this.bigSymAreaRect.Height - this.bigSymPixDist * (copyPixelsY - 1f)) / copyPixelsY;
                }
                else if (sMode == 1)
                {
                    this.bigPointSizeX = (this.bigSymAreaRect.Width - this.bigSymPixDist * (copyPixelsX - 1f)) / copyPixelsX;
                    this.bigPointSizeY = (this.bigSymAreaRect.Height - this.bigSymPixDist * (copyPixelsY - 1f)) / copyPixelsY;
                }
            }
            else
            {
                if (sMode == 0)
                {
                    // With the designer client size of 784 x 821, the grid gets 821 - 21 - 40 =
                    // 760 rows and then loses 2 pixels on each side, leaving 780 x 756. The 16 x 8
                    // glyph then gives (780 - 15) / 16 = 47.8125 by (756 - 7) / 8 = 93.625.
                    this.bigPointSizeX = (this.bigSymAreaRect.Width - this.bigSymPixDist * (symbPixelsX - 1f)) / symbPixelsX;
                    this.bigPointSizeY = (this.bigSymAreaRect.Height - this.bigSymPixDist * (symbPixelsY - 1f)) / symbPixelsY;
                }
                else if (sMode == 1)
                {
                    this.bigPointSizeX = (this.bigSymAreaRect.Width - this.bigSymPixDist * (symbPixelsX - 1f)) / symbPixelsX;
                    this.bigPointSizeY = (this.bigSymAreaRect.Height - this.bigSymPixDist * (symbPixelsY - 1f)) / symbPixelsY;
                }
            }
        }
        #endregion
        #region Screen Show
        /// <summary>
        /// Clear screen to back color
        /// </summary>
        private void ClearScreen()
        {
            //clear screens
            bigSymGrp.Graphics.Clear(bigSymBackColor);
            // Both buffers start from their background colour on each redraw, since the drawing
            // steps that follow paint only cells and text.
            bigInfoGrp.Graphics.Clear(bigInfoBackColor);
        }
        /// <summary>
        /// Show Info Text in Info panel
        /// </summary>
        private void DrawInfoText()
        {
            //string format
            System.Drawing.StringFormat testStrFrt = new System.Drawing.StringFormat();
            // Centres the info text both horizontally and vertically inside bigInfoRect.
            testStrFrt.Alignment = System.Drawing.StringAlignment.Center;
            testStrFrt.LineAlignment = System.Drawing.StringAlignment.Center;

            //draw info text
            using (System.Drawing.SolidBrush testStrBr = new System.Drawing.SolidBrush(this.bigInfoForeColor))
                this.bigInfoGrp.Graphics.DrawString(this.infoText, this.bigInfoFont, testStrBr, this.bigInfoRect, testStrFrt);
            testStrFrt.Dispose();

            //RENDER Global
            this.bigInfoGrp.Render();

            //Dispose Info Graphics
            this.bigInfoGrp.Dispose();
        }
        /// <summary>
        /// REDRAW SCREEN
        /// </summary>
        private void RedrawScreen()
        {
            // Rebuilding the buffers first picks up any change in form size or in which grid is
            // shown, since the cell sizes depend on both.
            GraphicsPreinit();

            // Order matters: clear, then draw the text (which renders the info strip at once),
            // then draw the cells, then render the grid buffer to the form.
            ClearScreen();
            DrawInfoText();
            // Also rebuilds symbPixPaths, which the hover and key handlers use for hit tests and
            // highlights until the next redraw.
            DrawBigSmpSymbol();

            //RENDER Global
            bigSymGrp.Render();
        }
        #endregion
        #region Test Symbol
        /// <summary>
        /// Setting symbol datas for operations with point symbol and copy symbol arrays
        /// </summary>
        private void SymbDataPreInit()
        {
            // Only sMode 1 sets any sizes or arrays; with sMode 0 they stay as they were.
            if (sMode == 0)
            {

            }
            else if (sMode == 1)
            {
                // Full layout: a 3 x 3 block of glyph areas, 48 x 24 cells and 128 x 9 = 1152
                // bits, with the glyph in the middle block.
                if (fullSizeCopy)
                {
                    symBitsToLine = symbPixelsX;
                    symTotalBytes = (symbPixelsX * symbPixelsY) / symBitSize;   //2
                    symTotalBits = symTotalBytes * symBitSize;                  //2*8 = 16;
                    symCopyTotalArraySize = symTotalBits * symCopyArraySize;    //16*9 =
                    // 128 * 3 = 384 is the start of row 8 (8 x 48), and adding 16 moves 16 columns
                    // in, so the glyph starts at 400.
                    symCopyfirstLineShift = symTotalBits * 3 + symBitsToLine;
                    // One work row is 16 * 3 = 48 bits, so each glyph row lands 48 bits after the
                    // one before it.
                    symCopylineShift = symBitsToLine * 3;

                    //Create bytes and bits for symbol (by symbol sizes)
                    this.symbTestBytes = new byte[symTotalBytes];
                    this.symbTestBits = new bool[symTotalBytes * symBitSize];
                    this.symbCopyMoveTest = new bool[this.symCopyTotalArraySize];

                    // Grid size used when the work grid is shown; width times height must equal
                    // symCopyTotalArraySize (48 x 24 = 1152), so that every bit has a cell.
                    copyPixelsX = symbPixelsX * 3;
                    copyPixelsY = symbPixelsY * 3;
                }
                else
                {
                    // Half layout: a 2 x 2 block of glyph areas, 32 x 16 cells and 512 bits.
                    symBitsToLine = symbPixelsX;
                    symTotalBytes = (symbPixelsX * symbPixelsY) / symBitSize;   //2
                    symTotalBits = symTotalBytes * symBitSize;                  //16
                    symCopyTotalArraySize = symTotalBits * symHalfCopyArraySize;   //16*4 = 64
                    // 128 + 16 / 2 = 136: the 128 skips four rows of 32, and the 8 centres the
                    // 16-wide glyph in 32 columns, so the glyph covers rows 4-11 and columns 8-23.
                    symCopyfirstLineShift = symTotalBits + symBitsToLine / 2;
                    // 32 bits per work row, which is the gap between consecutive glyph rows.
                    symCopylineShift = symBitsToLine * 2;

                    //Create bytes and bits for symbol (by symbol sizes)
                    this.symbTestBytes = new byte[symTotalBytes];
                    this.symbTestBits = new bool[symTotalBytes * symBitSize];
                    this.symbCopyMoveTest = new bool[symCopyTotalArraySize];

                    // 32 x 16 = 512, matching symCopyTotalArraySize.
                    copyPixelsX = symbPixelsX * 2;
                    copyPixelsY = symbPixelsY * 2;
                }
            }
        }
        /// <summary>
        /// Create test symbol bytes
        /// </summary>
        private void TestSymbolCreate()
        {
            // Each case tiles its 16-byte pattern over symbTestBytes, and CopyTo needs the whole
            // pattern to fit, so the length must be a multiple of 16. With the defaults the length
            // is exactly 16, so one copy is made. A value outside 0-3 leaves the old bytes, and
            // NMR_TestSymbol limits the value to 0-3.
            switch (sIndex)
            {
                case 0:
                    for (int i = 0; i < symbTestBytes.Length;)
                    {
                        symbFig1.CopyTo(symbTestBytes, i);
                        i += symbFig1.Length;
                    }
                    break;
                case 1:
                    for (int i = 0; i < symbTestBytes.Length;)
                    {
                        symbFig2.CopyTo(symbTestBytes, i);
                        i += symbFig2.Length;
                    }
                    break;
                case 2:
                    for (int i = 0; i < symbTestBytes.Length;)
                    {
                        symbFig3.CopyTo(symbTestBytes, i);
                        i += symbFig3.Length;
                    }
                    break;
                case 3:
                    for (int i = 0; i < symbTestBytes.Length;)
                    {
                        symbFig4.CopyTo(symbTestBytes, i);
                        i += symbFig4.Length;
                    }
                    break;
            }

            //test symbol data (bytearray to bitarray (display font convert))
            int symbArrayIndex = 0;
            for (int i = 0; i < symbTestBytes.Length; i++)
            {
                // Widening to short gives two bytes, and on a little-endian machine the glyph byte
                // comes first. Cutting the BitArray to symBitSize then keeps exactly its eight
                // bits, least significant first.
                System.Collections.BitArray bytBit = new System.Collections.BitArray(System.BitConverter.GetBytes((short)symbTestBytes[i]));
                bytBit.Length = symBitSize;
                if (sMode == 0)
                { }
                else if (sMode == 1)
                {
                    // Reversing puts the most significant bit first, so 170 (10101010) gives on,
                    // off, on, off... from left to right.
                    bytBit = new System.Collections.BitArray(bytBit.Cast<bool>().Reverse().ToArray());
                }

                // Bits are appended in order, so byte k fills pixels 8k to 8k+7; with a 16-pixel
                // row, bytes 0 and 1 form row 0.
                for (int j = 0; j < bytBit.Length; j++)
                {
                    symbTestBits[symbArrayIndex] = bytBit[j];
                    symbArrayIndex++;
                }
            }
        }
        /// <summary>
        /// Draw Big Sample Symbol
        /// </summary>
        private void DrawBigSmpSymbol()
        {
            int rPixelsX = 0;
            int rPixelsY = 0;
            // The checkbox chooses which array is drawn and edited. symBits is re-pointed here on
            // each redraw, which also picks up the new array that MoveSymbol creates.
            if (!CBX_ShowCopyArray.Checked)
            {
                this.symBits = symbTestBits;
                rPixelsX = symbPixelsX;
                rPixelsY = symbPixelsY;
            }
            else
            {
                this.symBits = symbCopyMoveTest;
                rPixelsX = copyPixelsX;
                rPixelsY = copyPixelsY;
            }

            //Draw symbol
            if (this.symBits != null)
            {
                float sX = bigSymAreaRect.X;
                float sY = bigSymAreaRect.Y;
                float PSizeX = bigPointSizeX;
                float PSizeY = bigPointSizeY;

                // lIndex counts down the cells left before the layout wraps to the next line.
                int symPixelsCount = 0;
                int lIndex = rPixelsX;

                // One path per bit; index i of symbPixPaths, symbPixIndex and symBits refers to
                // the same cell, because symPixelsCount rises in step with i.
                this.symbPixPaths = new System.Drawing.Drawing2D.GraphicsPath[this.symBits.Length];
                if (this.symbPixPens != null) foreach (Pen pixPen in this.symbPixPens) pixPen.Dispose();
                this.symbPixPens = new Pen[this.symBits.Length];
                this.symbPixIndex = new int[this.symBits.Length];
                for (int i = 0; i < this.symBits.Length; i++)
                {
                    // sMode 0 lays cells out column by column: it steps down, and after rPixelsX
                    // cells it moves one column right and returns to the top.
                    if (sMode == 0)
                    {
                        PointF[] PPoints = new PointF[5];
                        PPoints[0] = new PointF(sX, sY);
                        PPoints[1] = new PointF(sX + PSizeX, sY);
                        PPoints[2] = new PointF(sX + PSizeX, sY + PSizeY);
                        PPoints[3] = new PointF(sX, sY + PSizeY);
                        PPoints[4] = new PointF(sX, sY);
                        this.symbPixPaths[i] = new System.Drawing.Drawing2D.GraphicsPath();
                        this.symbPixPaths[i].AddLines(PPoints);

                        if (symBits[i])
                        {
                            this.symbPixPens[symPixelsCount] = new Pen(this.pixOnColor);
                        }
                        else
                        {
                            this.symbPixPens[symPixelsCount] = new Pen(this.pixOffColor);
                        }

                        sY += this.bigPointSizeY + this.bigSymPixDist;
                        this.symbPixIndex[symPixelsCount] = symPixelsCount;
                        symPixelsCount++;
                        lIndex--;
                        if (lIndex <= 0)
                        {
                            lIndex = rPixelsX;
                            sY = bigSymAreaRect.Y;
                            sX += this.bigPointSizeX + this.bigSymPixDist;
                        }
                    }
                    else if (sMode == 1)
                    {
                        // sMode 1 lays cells out row by row. In the glyph grid, cell 17 is row 1,
                        // column 1, so its corner is at (X + 47.8125 + 1, Y + 93.625 + 1).
                        PointF[] PPoints = new PointF[5];
                        PPoints[0] = new PointF(sX, sY);
                        PPoints[1] = new PointF(sX + PSizeX, sY);
                        PPoints[2] = new PointF(sX + PSizeX, sY + PSizeY);
                        PPoints[3] = new PointF(sX, sY + PSizeY);
                        PPoints[4] = new PointF(sX, sY);
                        this.symbPixPaths[symPixelsCount] = new System.Drawing.Drawing2D.GraphicsPath();
                        this.symbPixPaths[symPixelsCount].AddLines(PPoints);
                        if (symBits[i])
                        {
                            this.symbPixPens[symPixelsCount] = new Pen(this.pixOnColor);
                        }
                        else
                        {
                            this.symbPixPens[symPixelsCount] = new Pen(this.pixOffColor);
                        }

                        // Advances by one cell plus the gap; after rPixelsX cells the layout
                        // returns to the left edge of the next row.
                        sX += this.bigPointSizeX + this.bigSymPixDist;
                        this.symbPixIndex[symPixelsCount] = symPixelsCount;
                        symPixelsCount++;
                        lIndex--;
                        if (lIndex <= 0)
                        {
                            lIndex = rPixelsX;
                            sX = bigSymAreaRect.X;
                            sY += this.bigPointSizeY + this.bigSymPixDist;
                        }
                    }
                }

                bool fill = true;

                // Every cell is drawn, off cells in a first pass and on cells in a second, each
                // filled and labelled with its index.
                for (int i = 0; i < this.symbPixIndex.Length; i++)
                {
                    if (!symBits[i])
                        DrawPoint(this.symbPixPaths[i], this.pixOffColor, this.symbPixIndex[i], fill, true, true);
                }

                for (int i = 0; i < this.symbPixPaths.Length; i++)
                {
                    if (symBits[i])
                        DrawPoint(this.symbPixPaths[i], this.pixOnColor, this.symbPixIndex[i], fill, true, true);
                }
            }
        }
        /// <summary>
        /// Symbol Draw Operations
        /// </summary>
        /// <param name="pPath">Drawing GraphicsPath</param>
        /// <param name="drawColor">Draw Color</param>
        /// <param name="pixIndex">Bit in symbol</param>
        /// <param name="fill">Fill drawing parameter</param>
        /// <param name="back">Number color from draw color when not filled</param>
        /// <param name="nums">Draw pixel numbers</param>
        private void DrawPoint(System.Drawing.Drawing2D.GraphicsPath pPath, Color drawColor, int pixIndex, bool fill, bool back, bool nums)
        {
            //draw current Point
            SolidBrush sCr = new SolidBrush(drawColor);
            Pen cCr = new Pen(drawColor);
            // Filled cells use FillPath; otherwise only the outline through the path's five points
            // is drawn.
            if (fill)
                bigSymGrp.Graphics.FillPath(sCr, pPath);
            else
                bigSymGrp.Graphics.DrawLines(cCr, pPath.PathPoints);
            sCr.Dispose(); cCr.Dispose();
            if (nums)
            {
                // The text colour contrasts with the cell: on a filled on cell the index is drawn
                // in pixOffColor, and on a filled off cell in pixOnColor. Outlined cells use
                // drawColor when back is set.
                Color fontColor = pixOnColor;
                if (fill)
                {
                    if (drawColor == pixOnColor)
                        fontColor = pixOffColor;
                }
                else
                {
                    if (back)
                        fontColor = drawColor;
                }

                string pSText = pixIndex.ToString(@"0");
                // The font size is a third of the cell width, and the text start moves left by
                // half of fSize per digit to roughly centre it. For a 47.8125-wide cell, fSize is
                // about 15.9, so index 12 starts about 23.9 - 15.9 = 8 pixels from the cell's left
                // edge.
                float fSize = pPath.GetBounds().Width / 3;
                Brush fBrush = new SolidBrush(fontColor);
                Font pFonte = new Font(@"lucida console", fSize, FontStyle.Regular);
                PointF textPoint = new PointF(pPath.GetBounds().X + pPath.GetBounds().Width / 2 - (fSize * pSText.Length / 2), pPath.GetBounds().Y + pPath.GetBounds().Height / 2 - fSize / 2);
                bigSymGrp.Graphics.DrawString(pSText, pFonte, fBrush, textPoint);
                fBrush.Dispose(); pFonte.Dispose();
            }
        }
        /// <summary>
        /// Bits array symbol to array for change symbol
        /// </summary>
        private void BitsSymbolToArray()
        {
            // Copies the glyph row by row: row r of 16 bits goes to symCopyfirstLineShift + r *
            // symCopylineShift. In the half layout, row 0 lands at 136, row 1 at 168 and row 7 at
            // 360. Only this window is written, so the margins keep whatever earlier moves left
            // there.
            int toCopy = symCopyfirstLineShift;
            for (int i = 0; i < symTotalBits; i += symBitsToLine)
            {
                Array.Copy(symbTestBits, i, symbCopyMoveTest, toCopy, symBitsToLine);
                toCopy += symCopylineShift;
            }
        }
        /// <summary>
        /// Copy bits array to symbol (save changes)
        /// </summary>
        private void BitsArrayToSymbol()
        {
            // Reads the same window back into the glyph. After a move, the glyph shows what has
            // shifted under the window, and bits that moved into the margins drop out of the glyph
            // but remain in the work array.
            int toCopy = symCopyfirstLineShift;
            for (int i = 0; i < symTotalBits; i += symBitsToLine)
            {
                Array.Copy(symbCopyMoveTest, toCopy, symbTestBits, i, symBitsToLine);
                toCopy += symCopylineShift;
            }
        }
        /// <summary>
        /// Mouse Moved, pixels selested, painted and changed
        /// </summary>
        /// <param name="e">Mouse parameters</param>
        private void MouseHoverPixelsWork(MouseEventArgs e)
        {
            //test keyboard modifiers
            Keys keyMod = ModifierKeys;

            // The paths exist only after the first redraw.
            if (symbPixPaths != null)
            {
                PointF mousePointTest = new PointF(e.X, e.Y);
                // Reset on every move. It becomes true once the pointer is inside the clip region
                // and at least one cell exists, and the leave step at the end depends on it.
                inRegion = false;
                //If point into big symbol area..
                if (bigSymGrp.Graphics.Clip.IsVisible(mousePointTest) && (symbPixPaths != null))
                {
                    for (int i = 0; i < symbPixPaths.Length; i++)
                    {
                        inRegion = true;
                        if (symbPixPaths[i].IsVisible(mousePointTest))
                        {
                            // Work is done only when the pointer enters a different cell, so
                            // moving inside one cell paints nothing.
                            if (curPixelIndex != i)
                            {
                                //Restore last pixel (to base draw color)
                                if (lastPixelIndex != -1)
                                {
                                    // The previous cell is repainted from its current bit, so a
                                    // bit changed while it was highlighted now shows.
                                    Color resFr = this.pixOffColor;
                                    if (symBits[lastPixelIndex])
                                        resFr = this.pixOnColor;
                                    if (this.sFill)
                                        using (SolidBrush resBr = new SolidBrush(resFr)) this.bigSymGrp.Graphics.FillPath(resBr, this.symbPixPaths[lastPixelIndex]);
                                    else
                                        using (Pen resPen = new Pen(resFr)) this.bigSymGrp.Graphics.DrawLines(resPen, this.symbPixPaths[lastPixelIndex].PathPoints);
                                    if (this.sNums)
                                    {
                                        Color resNum = this.pixOnColor;
                                        if (this.sFill)
                                        {
                                            if (symBits[lastPixelIndex])
                                                resNum = this.pixOffColor;
                                        }
                                        else
                                        {
                                            if (this.sBack) if (!symBits[lastPixelIndex]) resNum = this.pixOffColor;
                                        }
                                        float sFont = this.symbPixPaths[lastPixelIndex].GetBounds().Width / 3;
                                        Brush cFont = new SolidBrush(resNum);
                                        string sTxt = lastPixelIndex.ToString("0");
                                        Font nFont = new Font(@"lucida console", sFont, FontStyle.Regular);
                                        PointF nPoint = new PointF(this.symbPixPaths[lastPixelIndex].GetBounds().X + this.symbPixPaths[lastPixelIndex].GetBounds().Width / 2 - sFont * sTxt.Length / 2, this.symbPixPaths[lastPixelIndex].GetBounds().Y + this.symbPixPaths[lastPixelIndex].GetBounds().Height / 2 - sFont / 2);
                                        this.bigSymGrp.Graphics.DrawString(sTxt, nFont, cFont, nPoint);
                                        cFont.Dispose(); nFont.Dispose();
                                    }
                                    // Sends the restored cell to the screen before the new cell is
                                    // highlighted.
                                    bigSymGrp.Render();
                                    // Refreshes the work buffer from the glyph, or the glyph from
                                    // the work buffer when that is shown. An edit therefore reaches
                                    // the other array when the pointer leaves the cell.
                                    if (symBits == symbTestBits)
                                        BitsSymbolToArray();
                                    else
                                        BitsArrayToSymbol();
                                }

                                //Color
                                Color oCr = Color.Orange;
                                // The highlight colour follows the modifier: orange normally, cyan
                                // with Ctrl, light green with Shift. keyMod must match exactly, so
                                // Ctrl+Shift keeps orange.
                                if (keyMod == Keys.Control) { oCr = Color.Cyan; }
                                else if (keyMod == Keys.Shift) { oCr = Color.LightGreen; }

                                //Mouse buttons
                                if (e.Button == MouseButtons.Left)
                                {
                                    // Ctrl with the left button drags the glyph, and the direction
                                    // comes from comparing the last cell's top-left corner with
                                    // this cell's. X is checked first, so a diagonal step moves
                                    // horizontally; entering a cell to the left gives
                                    // MoveSymbol(0).
                                    if (keyMod == Keys.Control)
                                    {
                                        if (symbPixPaths[i].IsVisible(mousePointTest))
                                        {
                                            if (lastSelectedPixelPointF.X > symbPixPaths[i].PathPoints[0].X)
                                            {
                                                MoveSymbol(0); RedrawScreen();
                                            }
                                            else if (lastSelectedPixelPointF.X < symbPixPaths[i].PathPoints[0].X)
                                            {
                                                MoveSymbol(1); RedrawScreen();
                                            }
                                            else if (lastSelectedPixelPointF.Y > symbPixPaths[i].PathPoints[0].Y)
                                            {
                                                MoveSymbol(2); RedrawScreen();
                                            }
                                            else if (lastSelectedPixelPointF.Y < symbPixPaths[i].PathPoints[0].Y)
                                            {
                                                MoveSymbol(3); RedrawScreen();
                                            }
                                        }
                                    }
                                    else if (keyMod == Keys.Shift)
                                    {
                                        oCr = Color.LightGreen;
                                    }
                                    else
                                    {
                                        // The plain left button paints the cell on and the right
                                        // button paints it off; changed then stops MouseDown from
                                        // painting again during this press.
                                        symBits[i] = true;
                                        changed = true;
                                    }
                                }
                                else if (e.Button == MouseButtons.Right)
                                {
                                    if (keyMod == Keys.Control)
                                    {
                                        if (symbPixPaths[i].IsVisible(mousePointTest))
                                        {

                                        }
                                    }
                                    else if (keyMod == Keys.Shift)
                                    {
                                        oCr = Color.LightGreen;
                                    }
                                    else
                                    {
                                        symBits[i] = false;
                                        changed = true;
                                    }
                                }

                                //Draw current
                                if (sFill)
                                    using (SolidBrush oBr = new SolidBrush(oCr)) bigSymGrp.Graphics.FillPath(oBr, symbPixPaths[i]);
                                else
                                    using (Pen oPen = new Pen(oCr)) bigSymGrp.Graphics.DrawLines(oPen, symbPixPaths[i].PathPoints);
                                // The index text follows the same contrast rule as DrawPoint,
                                // except that outlined cells take the highlight colour.
                                if (sNums)
                                {
                                    Color resNum = this.pixOnColor;
                                    if (sFill)
                                    {
                                        if (symBits[i])
                                            resNum = this.pixOffColor;
                                    }
                                    else
                                    {
                                        resNum = oCr;
                                    }
                                    float sFont = this.symbPixPaths[i].GetBounds().Width / 3;
                                    Brush cFont = new SolidBrush(resNum);
                                    string sTxt = i.ToString("0");
                                    Font nFont = new Font(@"lucida console", sFont, FontStyle.Regular);
                                    PointF nPoint = new PointF(this.symbPixPaths[i].GetBounds().X + this.symbPixPaths[i].GetBounds().Width / 2 - sFont * sTxt.Length / 2, this.symbPixPaths[i].GetBounds().Y + this.symbPixPaths[i].GetBounds().Height / 2 - sFont / 2);
                                    this.bigSymGrp.Graphics.DrawString(sTxt, nFont, cFont, nPoint);
                                    cFont.Dispose(); nFont.Dispose();
                                }
                                bigSymGrp.Render();
                                // Remembered so that the next cell change, or leaving the grid,
                                // can restore this cell.
                                lastPixelIndex = i;
                                lastSelectedPixelPointF = symbPixPaths[i].PathPoints[0];
                            }
                            // Updated on every move inside a cell, even when nothing was redrawn.
                            curPixelIndex = i;
                        }
                    }
                }
            }

            //If poiner is not in window..
            if ((lastPixelIndex != -1) & !inRegion)
            {
                // Reached when the pointer is outside the clip region while a cell is still
                // highlighted. That cell is restored, the arrays are synced as on a cell change,
                // and all hover state is cleared.
                Color resFr = this.pixOffColor;
                if (symBits[lastPixelIndex])
                    resFr = this.pixOnColor;
                if (this.sFill)
                    using (SolidBrush resBr = new SolidBrush(resFr)) this.bigSymGrp.Graphics.FillPath(resBr, this.symbPixPaths[lastPixelIndex]);
                else
                    using (Pen resPen = new Pen(resFr)) this.bigSymGrp.Graphics.DrawLines(resPen, this.symbPixPaths[lastPixelIndex].PathPoints);
                if (this.sNums)
                {
                    Color resNum = this.pixOnColor;
                    if (this.sFill)
                    {
                        if (symBits[lastPixelIndex])
                            resNum = this.pixOffColor;
                    }
                    else
                    {
                        if (this.sBack) if (!symBits[lastPixelIndex]) resNum = this.pixOffColor;
                    }
                    float sFont = this.symbPixPaths[lastPixelIndex].GetBounds().Width / 3;
                    Brush cFont = new SolidBrush(resNum);
                    string sTxt = lastPixelIndex.ToString("0");
                    Font nFont = new Font(@"lucida console", sFont, FontStyle.Regular);
                    PointF nPoint = new PointF(this.symbPixPaths[lastPixelIndex].GetBounds().X + this.symbPixPaths[lastPixelIndex].GetBounds().Width / 2 - sFont * sTxt.Length / 2, this.symbPixPaths[lastPixelIndex].GetBounds().Y + this.symbPixPaths[lastPixelIndex].GetBounds().Height / 2 - sFont / 2);
                    this.bigSymGrp.Graphics.DrawString(sTxt, nFont, cFont, nPoint);
                    cFont.Dispose(); nFont.Dispose();
                }
                bigSymGrp.Render();
                if (symBits == symbTestBits)
                    BitsSymbolToArray();
                else
                    BitsArrayToSymbol();

                lastPixelIndex = -1;
                curPixelIndex = -1;
                inRegion = false;
            }
        }
        /// <summary>
        /// Move symbol to direction
        /// </summary>
        /// <param name="mDir">Move direction index (0-3)</param>
        private void MoveSymbol(int mDir)
        {
            // Every case rotates the whole work array, so bits pushed off one end come back at the
            // other, and then copies the glyph window back. symbCopyMoveTest is replaced by a new
            // array, so callers redraw afterwards to re-point symBits at it.
            switch (mDir)
            {
                case 0: //Move LEFT
                    // Left by one: element 0 goes to the end, and every bit moves one index lower.
                    // Rows are stored end to end, so the first bit of each row wraps to the last
                    // column of the row above. In the half layout, the glyph's 8-column margin
                    // takes eight moves before glyph bits wrap.
                    List<bool> oneLeft = symbCopyMoveTest.ToList<bool>();
                    oneLeft.Add(symbCopyMoveTest[0]);
                    oneLeft.RemoveAt(0);
                    this.symbCopyMoveTest = oneLeft.ToArray();
                    BitsArrayToSymbol();
                    break;
                case 1: //Move RIGHT
                    List<bool> oneRight = symbCopyMoveTest.ToList<bool>();
                    // Right by one: the last element is inserted at 0, which grows the list to
                    // Length + 1, and removing index Length drops the now duplicated last element.
                    oneRight.Insert(0, symbCopyMoveTest[symbCopyMoveTest.Length - 1]);
                    oneRight.RemoveAt(symbCopyMoveTest.Length);
                    this.symbCopyMoveTest = oneRight.ToArray();
                    BitsArrayToSymbol();
                    break;
                case 2: //Move TOP
                    List<bool> oneUp = symbCopyMoveTest.ToList<bool>();
                    // Up by one row: the first symCopylineShift bits, one full work row, are
                    // appended to the end and then removed from the front.
                    oneUp.AddRange(oneUp.GetRange(0, symCopylineShift));
                    oneUp.RemoveRange(0, symCopylineShift);
                    this.symbCopyMoveTest = oneUp.ToArray();
                    BitsArrayToSymbol();
                    break;
                case 3: //Move BOTTOM
                    List<bool> oneDown = symbCopyMoveTest.ToList<bool>();
                    // Down by one row: the last row is copied to the front, then the same count is
                    // removed from the end, which still holds that original last row.
                    oneDown.InsertRange(0, oneDown.GetRange(oneDown.Count - symCopylineShift, symCopylineShift));
                    oneDown.RemoveRange(oneDown.Count - symCopylineShift, symCopylineShift);
                    this.symbCopyMoveTest = oneDown.ToArray();
                    BitsArrayToSymbol();
                    break;
            }
        }
        /// <summary>
        /// Key Down Event Handler
        /// </summary>
        /// <param name="e">Key Event Parameters</param>
        private void KeyEventDownAllControls(KeyEventArgs e)
        {
            // Acts only while a cell is under the pointer. Ctrl recolours the cell cyan and Shift
            // recolours it light green, the same colours the hover handler uses for those
            // modifiers.
            if (curPixelIndex != -1)
            {
                if (e.Control)
                {
                    //Draw current
                    Color oCr = Color.Cyan;
                    if (sFill)
                        bigSymGrp.Graphics.FillPath(new SolidBrush(oCr), symbPixPaths[curPixelIndex]);
                    else
                        bigSymGrp.Graphics.DrawLines(new Pen(oCr), symbPixPaths[curPixelIndex].PathPoints);

                    if (sNums)
                    {
                        Color resNum = this.pixOnColor;
                        if (sFill)
                        {
                            if (symBits[curPixelIndex])
                                resNum = this.pixOffColor;
                        }
                        else
                        {
                            resNum = oCr;
                        }
                        float sFont = this.symbPixPaths[curPixelIndex].GetBounds().Width / 3;
                        Brush cFont = new SolidBrush(resNum);
                        string sTxt = curPixelIndex.ToString("0");
                        Font nFont = new Font(@"lucida console", sFont, FontStyle.Regular);
                        PointF nPoint = new PointF(this.symbPixPaths[curPixelIndex].GetBounds().X + this.symbPixPaths[curPixelIndex].GetBounds().Width / 2 - sFont * sTxt.Length / 2, this.symbPixPaths[curPixelIndex].GetBounds().Y + this.symbPixPaths[curPixelIndex].GetBounds().Height / 2 - sFont / 2);
                        this.bigSymGrp.Graphics.DrawString(sTxt, nFont, cFont, nPoint);
                    }

                    bigSymGrp.Render();
                }
                else if (e.Shift)
                {
                    //Draw current
                    Color oCr = Color.LightGreen;
                    if (sFill)
                        bigSymGrp.Graphics.FillPath(new SolidBrush(oCr), symbPixPaths[curPixelIndex]);
                    else
                        bigSymGrp.Graphics.DrawLines(new Pen(oCr), symbPixPaths[curPixelIndex].PathPoints);

                    if (sNums)
                    {
                        Color resNum = this.pixOnColor;
                        if (sFill)
                        {
                            if (symBits[curPixelIndex])
                                resNum = this.pixOffColor;
                        }
                        else
                        {
                            resNum = oCr;
                        }
                        float sFont = this.symbPixPaths[curPixelIndex].GetBounds().Width / 3;
                        Brush cFont = new SolidBrush(resNum);
                        string sTxt = curPixelIndex.ToString("0");
                        Font nFont = new Font(@"lucida console", sFont, FontStyle.Regular);
                        PointF nPoint = new PointF(this.symbPixPaths[curPixelIndex].GetBounds().X + this.symbPixPaths[curPixelIndex].GetBounds().Width / 2 - sFont * sTxt.Length / 2, this.symbPixPaths[curPixelIndex].GetBounds().Y + this.symbPixPaths[curPixelIndex].GetBounds().Height / 2 - sFont / 2);
                        this.bigSymGrp.Graphics.DrawString(sTxt, nFont, cFont, nPoint);
                    }
                    bigSymGrp.Render();
                }
            }
        }
        /// <summary>
        /// Key Up Event Handler
        /// </summary>
        /// <param name="e">Key Event Parameters</param>
        private void KeyEventUpAllControls(KeyEventArgs e)
        {
            // Releasing Ctrl or Shift puts the normal orange highlight back on the current cell.
            if ((e.KeyCode == Keys.ControlKey) || (e.KeyCode == Keys.ShiftKey))
            {
                // The hover handler sets and clears lastPixelIndex and curPixelIndex together, so
                // a highlighted cell is also the current one.
                if (lastPixelIndex != -1)
                {
                    //Draw current
                    Color oCr = Color.Orange;
                    if (sFill)
                        bigSymGrp.Graphics.FillPath(new SolidBrush(oCr), symbPixPaths[curPixelIndex]);
                    else
                        bigSymGrp.Graphics.DrawLines(new Pen(oCr), symbPixPaths[curPixelIndex].PathPoints);

                    if (sNums)
                    {
                        Color resNum = this.pixOnColor;
                        if (sFill)
                        {
                            if (symBits[curPixelIndex])
                                resNum = this.pixOffColor;
                        }
                        else
                        {
                            resNum = oCr;
                        }
                        float sFont = this.symbPixPaths[curPixelIndex].GetBounds().Width / 3;
                        Brush cFont = new SolidBrush(resNum);
                        string sTxt = curPixelIndex.ToString("0");
                        Font nFont = new Font(@"lucida console", sFont, FontStyle.Regular);
                        PointF nPoint = new PointF(this.symbPixPaths[curPixelIndex].GetBounds().X + this.symbPixPaths[curPixelIndex].GetBounds().Width / 2 - sFont * sTxt.Length / 2, this.symbPixPaths[curPixelIndex].GetBounds().Y + this.symbPixPaths[curPixelIndex].GetBounds().Height / 2 - sFont / 2);
                        this.bigSymGrp.Graphics.DrawString(sTxt, nFont, cFont, nPoint);
                    }
                    bigSymGrp.Render();
                }

            }
        }
        /// <summary>
        /// Test func
        /// </summary>
        private void TestMoveSymbol()
        {
        }
        #endregion
        #region Controls Event Handlers
        private void FormTestMoveSymbol_MouseMove(object sender, MouseEventArgs e)
        {
            //Draw current Pixel everywhere in symbol
            MouseHoverPixelsWork(e);
        }
        private void BTN_Close_Click(object sender, EventArgs e)
        {
            Close();
        }
        private void BTN_Redraw_Click(object sender, EventArgs e)
        {
            RedrawScreen();
        }
        /// <summary>
        /// First full paint once the form is on screen, so the buffers get the form's shown size.
        /// </summary>
        private void FormTestMoveSymbol_Shown(object sender, EventArgs e)
        {
            Validate();
            ValidateChildren();
            RedrawScreen();
        }
        private void BTN_ToArray_Click(object sender, EventArgs e)
        {
            // Manual copies in either direction, the same steps the hover handler runs when the
            // pointer leaves a cell.
            BitsSymbolToArray();
        }
        private void BTN_ToSymbol_Click(object sender, EventArgs e)
        {
            BitsArrayToSymbol();
        }
        private void FormTestMoveSymbol_Resize(object sender, EventArgs e)
        {
        }
        private void FormTestMoveSymbol_Paint(object sender, PaintEventArgs e)
        {
            // Every paint rebuilds the buffers, the paths and the whole picture from the arrays,
            // so a resize or an uncovered window is fully repainted.
            RedrawScreen();
        }
        private void CBX_ShowCopyArray_CheckedChanged(object sender, EventArgs e)
        {
            // The highlighted cell belongs to the grid that is no longer shown.
            lastPixelIndex = -1;
            curPixelIndex = -1;
            RedrawScreen();
        }
        private void BTN_ToLeft_Click(object sender, EventArgs e)
        {

        }
        private void BTN_ToRight_Click(object sender, EventArgs e)
        {

        }
        private void BTN_ToTop_Click(object sender, EventArgs e)
        {

        }
        private void BTN_ToBottom_Click(object sender, EventArgs e)
        {

        }
        private void FormTestMoveSymbol_MouseLeave(object sender, EventArgs e)
        {
            // Sends a move at (0, 0), which lies in the 2-pixel frame outside the clip region, so
            // the hover handler runs its leave step and restores the highlighted cell.
            MouseHoverPixelsWork(new MouseEventArgs(MouseButtons.None, 0, 0, 0, 0));
        }
        private void FormTestMoveSymbol_MouseDown(object sender, MouseEventArgs e)
        {
            //test keyboard modifiers
            Keys keyMod = ModifierKeys;

            // Clicks act only on the cell the hover handler found. Ctrl+left only recolours that
            // cell cyan; the drag itself happens as the pointer crosses into other cells.
            if (curPixelIndex != -1)
            {
                if (inRegion)
                {
                    if (keyMod == Keys.Control)
                    {
                        if (e.Button == MouseButtons.Left)
                        {
                            //Draw current
                            Color oCr = Color.Cyan;
                            if (sFill)
                                bigSymGrp.Graphics.FillPath(new SolidBrush(oCr), symbPixPaths[curPixelIndex]);
                            else
                                bigSymGrp.Graphics.DrawLines(new Pen(oCr), symbPixPaths[curPixelIndex].PathPoints);
                            if (sNums)
                            {
                                Color resNum = this.pixOnColor;
                                if (sFill)
                                {
                                    if (symBits[curPixelIndex])
                                        resNum = this.pixOffColor;
                                }
                                else
                                {
                                    resNum = oCr;
                                }
                                float sFont = this.symbPixPaths[curPixelIndex].GetBounds().Width / 3;
                                Brush cFont = new SolidBrush(resNum);
                                string sTxt = curPixelIndex.ToString("0");
                                Font nFont = new Font(@"lucida console", sFont, FontStyle.Regular);
                                PointF nPoint = new PointF(this.symbPixPaths[curPixelIndex].GetBounds().X + this.symbPixPaths[curPixelIndex].GetBounds().Width / 2 - sFont * sTxt.Length / 2, this.symbPixPaths[curPixelIndex].GetBounds().Y + this.symbPixPaths[curPixelIndex].GetBounds().Height / 2 - sFont / 2);
                                this.bigSymGrp.Graphics.DrawString(sTxt, nFont, cFont, nPoint);
                            }
                            bigSymGrp.Render();
                        }
                    }
                    else
                    {
                        // Shift or Alt alone blocks painting. Otherwise the left button sets the
                        // bit and the right button clears it, unless hovering already painted
                        // during this press. The cell stays highlighted, and its new value appears
                        // when the pointer leaves and the cell is restored.
                        if (!((keyMod == Keys.Shift) | (keyMod == Keys.Alt)))
                        {
                            if (e.Button == MouseButtons.Left)
                            {
                                if (!changed) symBits[curPixelIndex] = true;
                            }
                            else if (e.Button == MouseButtons.Right)
                            {
                                if (!changed) symBits[curPixelIndex] = false;
                            }
                        }
                    }
                }
            }
        }
        private void FormTestMoveSymbol_MouseUp(object sender, MouseEventArgs e)
        {
            // Ends the press, so the next MouseDown may paint again.
            changed = false;
        }
        private void NMR_TestSymbol_ValueChanged(object sender, EventArgs e)
        {
            // Loads the chosen pattern and writes it into the work window. The margins are not
            // cleared, so bits moved there earlier stay where they are.
            this.sIndex = (int)this.NMR_TestSymbol.Value;

            TestSymbolCreate();

            BitsSymbolToArray();

            RedrawScreen();
        }
        private void BTN_ToLeft_KeyDown(object sender, KeyEventArgs e)
        {
            // A held key repeats KeyDown; the timer already repeats the move.
            if (e.KeyCode == Keys.Space && !tmrRepeat.Enabled)
            {
                // Space on a focused arrow button moves once straight away, then the timer repeats
                // the move until KeyUp calls ButtonsMoveStop.
                MoveSymbol(0);
                RedrawScreen();

                tmrRepeat.Tag = 0;
                tmrRepeat.Start();
            }
        }
        private void BTN_ToRight_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Space && !tmrRepeat.Enabled)
            {
                MoveSymbol(1);
                RedrawScreen();

                tmrRepeat.Tag = 1;
                tmrRepeat.Start();
            }
        }
        private void BTN_ToTop_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Space && !tmrRepeat.Enabled)
            {
                MoveSymbol(2);
                RedrawScreen();

                tmrRepeat.Tag = 2;
                tmrRepeat.Start();
            }
        }
        private void BTN_ToBottom_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Space && !tmrRepeat.Enabled)
            {
                MoveSymbol(3);
                RedrawScreen();

                tmrRepeat.Tag = 3;
                tmrRepeat.Start();
                RedrawScreen();
            }
        }
        private void BTN_ToLeft_MouseDown(object sender, MouseEventArgs e)
        {
            // Pressing an arrow button moves once straight away. The timer, tagged with the same
            // direction, then repeats every 100 ms until MouseUp calls ButtonsMoveStop.
            MoveSymbol(0);
            RedrawScreen();

            tmrRepeat.Tag = 0;
            tmrRepeat.Start();
        }
        private void BTN_ToRight_MouseDown(object sender, MouseEventArgs e)
        {
            MoveSymbol(1);
            RedrawScreen();

            tmrRepeat.Tag = 1;
            tmrRepeat.Start();
        }
        private void BTN_ToTop_MouseDown(object sender, MouseEventArgs e)
        {
            MoveSymbol(2);
            RedrawScreen();

            tmrRepeat.Tag = 2;
            tmrRepeat.Start();
        }
        private void BTN_ToBottom_MouseDown(object sender, MouseEventArgs e)
        {
            MoveSymbol(3);
            RedrawScreen();

            tmrRepeat.Tag = 3;
            tmrRepeat.Start();
        }
        private void BTN_ToBottom_MouseUp(object sender, MouseEventArgs e)
        {
        }
        private void FormTestMoveSymbol_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is on, so the form sees Ctrl and Shift before the focused control does,
            // and marking the event handled keeps it from reaching that control.
            if (e.Control | e.Shift)
            {
                KeyEventDownAllControls(e);
                e.Handled = true;
            }
        }
        private void FormTestMoveSymbol_KeyUp(object sender, KeyEventArgs e)
        {
            // KeyData equals ControlKey or ShiftKey only when that key is released with no other
            // modifier still held.
            if ((e.KeyData == Keys.ControlKey) || (e.KeyData == Keys.ShiftKey))
            {
                KeyEventUpAllControls(e);
                e.Handled = true;
            }
        }
        private void ButtonsMoveStop(object sender, KeyEventArgs e)
        {
            // Tag -1 marks no direction; a stopped timer does not tick, and every Start sets a
            // real direction first.
            tmrRepeat.Tag = -1;
            tmrRepeat.Stop();
        }
        /// <summary>
        /// The same stop, with the signature needed for MouseUp.
        /// </summary>
        private void ButtonsMoveStop(object sender, MouseEventArgs e)
        {
            tmrRepeat.Tag = -1;
            tmrRepeat.Stop();
        }
        #endregion
        #region Windows Form Designer generated code
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button BTN_ToRight;
        private System.Windows.Forms.Button BTN_ToBottom;
        private System.Windows.Forms.Button BTN_ToTop;
        private System.Windows.Forms.Button BTN_ToLeft;
        private System.Windows.Forms.Button BTN_Close;
        private System.Windows.Forms.Button BTN_Redraw;
        private System.Windows.Forms.CheckBox CBX_ShowCopyArray;
        private System.Windows.Forms.Button BTN_ToSymbol;
        private System.Windows.Forms.Button BTN_ToArray;
        private System.Windows.Forms.NumericUpDown NMR_TestSymbol;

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
            this.panel1 = new System.Windows.Forms.Panel();
            this.NMR_TestSymbol = new System.Windows.Forms.NumericUpDown();
            this.BTN_ToSymbol = new System.Windows.Forms.Button();
            this.BTN_ToArray = new System.Windows.Forms.Button();
            this.CBX_ShowCopyArray = new System.Windows.Forms.CheckBox();
            this.BTN_Redraw = new System.Windows.Forms.Button();
            this.BTN_ToRight = new System.Windows.Forms.Button();
            this.BTN_ToBottom = new System.Windows.Forms.Button();
            this.BTN_ToTop = new System.Windows.Forms.Button();
            this.BTN_ToLeft = new System.Windows.Forms.Button();
            this.BTN_Close = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NMR_TestSymbol)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.Controls.Add(this.NMR_TestSymbol);
            this.panel1.Controls.Add(this.BTN_ToSymbol);
            this.panel1.Controls.Add(this.BTN_ToArray);
            this.panel1.Controls.Add(this.CBX_ShowCopyArray);
            this.panel1.Controls.Add(this.BTN_Redraw);
            this.panel1.Controls.Add(this.BTN_ToRight);
            this.panel1.Controls.Add(this.BTN_ToBottom);
            this.panel1.Controls.Add(this.BTN_ToTop);
            this.panel1.Controls.Add(this.BTN_ToLeft);
            this.panel1.Controls.Add(this.BTN_Close);
            this.panel1.Location = new System.Drawing.Point(-1, 782);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(786, 40);
            this.panel1.TabIndex = 0;
            // 
            // NMR_TestSymbol
            // 
            this.NMR_TestSymbol.Location = new System.Drawing.Point(175, 8);
            this.NMR_TestSymbol.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.NMR_TestSymbol.Name = "NMR_TestSymbol";
            this.NMR_TestSymbol.Size = new System.Drawing.Size(37, 20);
            this.NMR_TestSymbol.TabIndex = 6;
            this.NMR_TestSymbol.ValueChanged += new System.EventHandler(this.NMR_TestSymbol_ValueChanged);
            // 
            // BTN_ToSymbol
            // 
            this.BTN_ToSymbol.Location = new System.Drawing.Point(94, 6);
            this.BTN_ToSymbol.Name = "BTN_ToSymbol";
            this.BTN_ToSymbol.Size = new System.Drawing.Size(75, 23);
            this.BTN_ToSymbol.TabIndex = 5;
            this.BTN_ToSymbol.Text = "To Symbol";
            this.BTN_ToSymbol.UseVisualStyleBackColor = true;
            this.BTN_ToSymbol.Click += new System.EventHandler(this.BTN_ToSymbol_Click);
            // 
            // BTN_ToArray
            // 
            this.BTN_ToArray.Location = new System.Drawing.Point(13, 6);
            this.BTN_ToArray.Name = "BTN_ToArray";
            this.BTN_ToArray.Size = new System.Drawing.Size(75, 23);
            this.BTN_ToArray.TabIndex = 4;
            this.BTN_ToArray.Text = "To Array";
            this.BTN_ToArray.UseVisualStyleBackColor = true;
            this.BTN_ToArray.Click += new System.EventHandler(this.BTN_ToArray_Click);
            // 
            // CBX_ShowCopyArray
            // 
            this.CBX_ShowCopyArray.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.CBX_ShowCopyArray.AutoSize = true;
            this.CBX_ShowCopyArray.Location = new System.Drawing.Point(299, 10);
            this.CBX_ShowCopyArray.Name = "CBX_ShowCopyArray";
            this.CBX_ShowCopyArray.Size = new System.Drawing.Size(101, 17);
            this.CBX_ShowCopyArray.TabIndex = 3;
            this.CBX_ShowCopyArray.Text = "CopyArrayShow";
            this.CBX_ShowCopyArray.UseVisualStyleBackColor = true;
            this.CBX_ShowCopyArray.CheckedChanged += new System.EventHandler(this.CBX_ShowCopyArray_CheckedChanged);
            // 
            // BTN_Redraw
            // 
            this.BTN_Redraw.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BTN_Redraw.Location = new System.Drawing.Point(617, 6);
            this.BTN_Redraw.Name = "BTN_Redraw";
            this.BTN_Redraw.Size = new System.Drawing.Size(75, 23);
            this.BTN_Redraw.TabIndex = 2;
            this.BTN_Redraw.Text = "Redraw";
            this.BTN_Redraw.UseVisualStyleBackColor = true;
            this.BTN_Redraw.Click += new System.EventHandler(this.BTN_Redraw_Click);
            // 
            // BTN_ToRight
            // 
            this.BTN_ToRight.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BTN_ToRight.Location = new System.Drawing.Point(553, 6);
            this.BTN_ToRight.Name = "BTN_ToRight";
            this.BTN_ToRight.Size = new System.Drawing.Size(43, 23);
            this.BTN_ToRight.TabIndex = 1;
            this.BTN_ToRight.Text = "→";
            this.BTN_ToRight.UseVisualStyleBackColor = true;
            this.BTN_ToRight.Click += new System.EventHandler(this.BTN_ToRight_Click);
            this.BTN_ToRight.KeyDown += new System.Windows.Forms.KeyEventHandler(this.BTN_ToRight_KeyDown);
            this.BTN_ToRight.KeyUp += new System.Windows.Forms.KeyEventHandler(this.ButtonsMoveStop);
            this.BTN_ToRight.MouseDown += new System.Windows.Forms.MouseEventHandler(this.BTN_ToRight_MouseDown);
            this.BTN_ToRight.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ButtonsMoveStop);
            // 
            // BTN_ToBottom
            // 
            this.BTN_ToBottom.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BTN_ToBottom.Location = new System.Drawing.Point(504, 6);
            this.BTN_ToBottom.Name = "BTN_ToBottom";
            this.BTN_ToBottom.Size = new System.Drawing.Size(43, 23);
            this.BTN_ToBottom.TabIndex = 1;
            this.BTN_ToBottom.Text = "↓";
            this.BTN_ToBottom.UseVisualStyleBackColor = true;
            this.BTN_ToBottom.Click += new System.EventHandler(this.BTN_ToBottom_Click);
            this.BTN_ToBottom.KeyDown += new System.Windows.Forms.KeyEventHandler(this.BTN_ToBottom_KeyDown);
            this.BTN_ToBottom.KeyUp += new System.Windows.Forms.KeyEventHandler(this.ButtonsMoveStop);
            this.BTN_ToBottom.MouseDown += new System.Windows.Forms.MouseEventHandler(this.BTN_ToBottom_MouseDown);
            this.BTN_ToBottom.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ButtonsMoveStop);
            // 
            // BTN_ToTop
            // 
            this.BTN_ToTop.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BTN_ToTop.Location = new System.Drawing.Point(455, 6);
            this.BTN_ToTop.Name = "BTN_ToTop";
            this.BTN_ToTop.Size = new System.Drawing.Size(43, 23);
            this.BTN_ToTop.TabIndex = 1;
            this.BTN_ToTop.Text = "↑";
            this.BTN_ToTop.UseVisualStyleBackColor = true;
            this.BTN_ToTop.Click += new System.EventHandler(this.BTN_ToTop_Click);
            this.BTN_ToTop.KeyDown += new System.Windows.Forms.KeyEventHandler(this.BTN_ToTop_KeyDown);
            this.BTN_ToTop.KeyUp += new System.Windows.Forms.KeyEventHandler(this.ButtonsMoveStop);
            this.BTN_ToTop.MouseDown += new System.Windows.Forms.MouseEventHandler(this.BTN_ToTop_MouseDown);
            this.BTN_ToTop.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ButtonsMoveStop);
            // 
            // BTN_ToLeft
            // 
            this.BTN_ToLeft.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BTN_ToLeft.Location = new System.Drawing.Point(406, 6);
            this.BTN_ToLeft.Name = "BTN_ToLeft";
            this.BTN_ToLeft.Size = new System.Drawing.Size(43, 23);
            this.BTN_ToLeft.TabIndex = 1;
            this.BTN_ToLeft.Text = "←";
            this.BTN_ToLeft.UseVisualStyleBackColor = true;
            this.BTN_ToLeft.Click += new System.EventHandler(this.BTN_ToLeft_Click);
            this.BTN_ToLeft.KeyDown += new System.Windows.Forms.KeyEventHandler(this.BTN_ToLeft_KeyDown);
            this.BTN_ToLeft.KeyUp += new System.Windows.Forms.KeyEventHandler(this.ButtonsMoveStop);
            this.BTN_ToLeft.MouseDown += new System.Windows.Forms.MouseEventHandler(this.BTN_ToLeft_MouseDown);
            this.BTN_ToLeft.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ButtonsMoveStop);
            // 
            // BTN_Close
            // 
            this.BTN_Close.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BTN_Close.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BTN_Close.Location = new System.Drawing.Point(698, 6);
            this.BTN_Close.Name = "BTN_Close";
            this.BTN_Close.Size = new System.Drawing.Size(75, 23);
            this.BTN_Close.TabIndex = 0;
            this.BTN_Close.Text = "Close";
            this.BTN_Close.UseVisualStyleBackColor = true;
            this.BTN_Close.Click += new System.EventHandler(this.BTN_Close_Click);
            // 
            // FormTestMoveSymbol
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.BTN_Close;
            this.ClientSize = new System.Drawing.Size(784, 821);
            this.Controls.Add(this.panel1);
            this.KeyPreview = true;
            this.MinimumSize = new System.Drawing.Size(100, 180);
            this.Name = "FormTestMoveSymbol";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Test Form (move symbol)";
            this.Shown += new System.EventHandler(this.FormTestMoveSymbol_Shown);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.FormTestMoveSymbol_Paint);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormTestMoveSymbol_KeyDown);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.FormTestMoveSymbol_KeyUp);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.FormTestMoveSymbol_MouseDown);
            this.MouseLeave += new System.EventHandler(this.FormTestMoveSymbol_MouseLeave);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.FormTestMoveSymbol_MouseMove);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.FormTestMoveSymbol_MouseUp);
            this.Resize += new System.EventHandler(this.FormTestMoveSymbol_Resize);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NMR_TestSymbol)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}

/*
 * Lets the user draw a one-bit-per-cell glyph on a scaled grid and pick the size, byte
 * orientation, character range, name and description for a new font, which the caller reads from
 * public fields after the dialog closes. The glyph is held in two bool arrays: symbTestBits keeps
 * one line of symBitsToLine cells per byte row or column, and symbCopyMoveTest is a wrap-around
 * canvas twice as wide and tall with the glyph centred in it, used for shifting. Edits go to the
 * glyph array and BitsSymbolToArray copies them into the canvas; a shift rotates the canvas and
 * BitsArrayToSymbol copies the centred window back. Full repaints go through RedrawScreen, which
 * rebuilds buffers, layout and the per-cell hit-test paths, while mouse and key handlers repaint
 * single cells in place.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Resources;
using System.Linq;
using System.Text;

namespace ArduinoFontEditor {
    public partial class FormCreateFont : Form {
        #region VARIABLES

        private Color allBackColor = Color.Black;

        /// <summary>
        /// Off-screen buffer for the cell grid; GraphicsPreinit disposes and reallocates it on
        /// every redraw, so single-cell paints made by the mouse and key handlers are drawn over by
        /// the next full redraw.
        /// </summary>
        private BufferedGraphics bigSymGrp = null;
        /// <summary>
        /// Buffer for the info strip; DrawInfoText disposes it right after rendering, so it is
        /// valid only between GraphicsPreinit and that call.
        /// </summary>
        private BufferedGraphics bigInfoGrp = null;
        private BufferedGraphicsContext frmContextGrp = null;
        /// <summary>
        /// Form surface that both buffers render to, replaced on each GraphicsPreinit.
        /// </summary>
        private Graphics frmGrp = null;

        /// <summary>
        /// Whole grid area: the client rectangle minus the info strip and the bottom control panel,
        /// recomputed by GetBigPixSizes.
        /// </summary>
        private Rectangle bigSymFullRect = new Rectangle();
        /// <summary>
        /// Grid area inset by bigSymFrameSize on every side; it is also the clip of bigSymGrp,
        /// which the hover code tests to decide whether the pointer is over the grid.
        /// </summary>
        private Rectangle bigSymAreaRect = new Rectangle();
        private Color bigSymBackColor = Color.DimGray;
        /// <summary>
        /// Sits directly below bigSymFullRect and is bigInfoPanelHeight tall.
        /// </summary>
        private Rectangle BigInfoFullRect = new Rectangle();//Full panel rect
        private Rectangle bigInfoRect = new Rectangle();
        private Color bigInfoBackColor = Color.Black;
        private Color bigInfoForeColor = Color.Aqua;
        private Font bigInfoFont = new Font("lucida", 12, FontStyle.Regular);

        /// <summary>
        /// Width and height of one cell in pixels, set by GetBigPixSizes so the cells and the gaps
        /// between them fill bigSymAreaRect.
        /// </summary>
        private float bigPointSizeX = new float();          //Pix size X
        private float bigPointSizeY = new float();
        private int bigSymPixDist = 1;                     // Pix distance
        /// <summary>
        /// Inset, in pixels, of the drawable areas from their full rectangles, for both the grid
        /// and the info strip.
        /// </summary>
        private int bigSymFrameSize = 2;
        /// <summary>
        /// Height of the info strip, taken off the client area together with panel1.
        /// </summary>
        private int bigInfoPanelHeight = 21;

        private Color pixOnColor = Color.White;             // Point On color
        private Color pixOffColor = Color.Black;            // Point Off color

        /// <summary>
        /// Bits per glyph byte; also the minimum and step set on whichever size spinner runs along
        /// the bytes.
        /// </summary>
        private int symBitSize = 8;
        /// <summary>
        /// Cells per line of the glyph array: the column height Y in vertical mode, the row width X
        /// in horizontal mode. All copying and shifting moves whole lines of this length.
        /// </summary>
        public int symBitsToLine = new int();
        /// <summary>
        /// Glyph size in whole bytes, X*Y/8 with integer division, so leftover bits of a size that
        /// is not a multiple of 8 are dropped.
        /// </summary>
        public int symTotalBytes = new int();
        /// <summary>
        /// Bits actually stored, symTotalBytes * 8, which can be less than X*Y.
        /// </summary>
        public int symTotalBits = new int();

        /// <summary>
        /// Cell counts of the wrap-around canvas, twice the glyph in each direction; GetBigPixSizes
        /// uses them in the copy view and DrawBigSmpSymbol wraps lines at them.
        /// </summary>
        private int copyPixelsX = new int();
        private int copyPixelsY = new int();
        /// <summary>
        /// Canvas index where the first glyph line starts, and the distance between consecutive
        /// glyph lines in the canvas; SymbDataPreInit derives both so the glyph sits centred.
        /// </summary>
        private int symCopyfirstLineShift = new int();
        private int symCopylineShift = new int();

        /// <summary>
        /// Canvas length, four times symTotalBits.
        /// </summary>
        private int symCopyTotalArraySize = new int();

        /// <summary>
        /// Raw glyph bytes; zero after every SymbDataPreInit and filled only by an import, then
        /// expanded to bits by TestSymbolCreate.
        /// </summary>
        private byte[] symbTestBytes = null;                //test symb buffer
        /// <summary>
        /// Glyph as one bool per cell, laid out line by line; in the normal view the grid edits it
        /// through symBits.
        /// </summary>
        private bool[] symbTestBits = null;
        /// <summary>
        /// Wrap-around canvas; MoveSymbol replaces it with a rotated copy on each shift.
        /// </summary>
        private bool[] symbCopyMoveTest = null;

        /// <summary>
        /// One rectangle path per drawn cell, indexed like symBits; rebuilt on every redraw and
        /// used for mouse hit-testing and single-cell repaints.
        /// </summary>
        private GraphicsPath[] symbPixPaths = null;
        private Pen[] symbPixPens = null;
        /// <summary>
        /// Number drawn in each cell; DrawBigSmpSymbol sets every entry equal to its own index.
        /// </summary>
        private int[] symbPixIndex = null;
        /// <summary>
        /// True once a hover pass finds the pointer inside the grid clip, even over the gaps
        /// between cells; when false the highlighted cell is restored.
        /// </summary>
        private bool inRegion = false;
        /// <summary>
        /// Set when a drag paints or erases a cell, cleared on mouse up; while set, a mouse down
        /// leaves the cell under the pointer as it is.
        /// </summary>
        private bool changed = false;
        private bool loaded = false;

        private string infoSampleText = "Sample text for big symbol test! Bytes arrayOrig:16, arrayCopy:16X9=144";
        private string infoText = string.Empty;

        /// <summary>
        /// Cell the pointer is over, or -1; the key handlers and mouse down act on this cell.
        /// </summary>
        private int curPixelIndex = -1;
        /// <summary>
        /// Cell last highlighted, which must be put back to its on or off colour when the pointer
        /// moves on; -1 when none.
        /// </summary>
        private int lastPixelIndex = -1;
        /// <summary>
        /// Top-left corner of the last highlighted cell; Ctrl+drag compares the next cell against
        /// it to pick the shift direction.
        /// </summary>
        private PointF lastSelectedPixelPointF = new PointF();

        /// <summary>
        /// Repeats a shift every 100 ms while running; its Tag holds the MoveSymbol direction.
        /// </summary>
        private Timer tmrRepeat = null;
        private int sIndex = 0;

        byte[] nBytes = null;

        #endregion

        #region SYMB DATA

        /// <summary>
        /// Array the grid shows and edits: the glyph array in the normal view, the canvas in the
        /// copy view. It is the same array object, not a copy, so writes through it change that
        /// array directly.
        /// </summary>
        public bool[] symBits = null;

        public int symbPixelsX = 8;      // Symbol X Y 
        public int symbPixelsY = 8;

        public int sMode = 1;             // 0 - vertical, 1 - horizontal

        /// <summary>
        /// Multiplier of symTotalBits giving the canvas length: four canvas cells per glyph bit,
        /// matching the doubled width and height.
        /// </summary>
        private int symHalfCopyArraySize = 4;

        /// <summary>
        /// Read from NMR_Prop; the size handlers multiply the byte-aligned side by it to get the
        /// other side, e.g. 8 * 1.5 = 12.
        /// </summary>
        private float symbPixelsProp = 1;                     // Symbol pix X pix Y proportion (X/Y or Y/X)

        /// <summary>
        /// When true the grid shows the whole canvas instead of the glyph; GetBigPixSizes and
        /// DrawBigSmpSymbol both check it.
        /// </summary>
        private bool showCopy = false;

        /// <summary>
        /// Fill cells rather than outline them in the single-cell repaint code.
        /// </summary>
        private bool sFill = true;
        /// <summary>
        /// Draw each cell's index number; follows CBX_Nums.
        /// </summary>
        private bool sNums = true;
        /// <summary>
        /// In outline mode, the number of a restored off cell is drawn in pixOffColor.
        /// </summary>
        private bool sBack = true;
        private bool sDist = false;
        private bool sInfo = false;

        /// <summary>
        /// Results read back by the caller; FormCreateFont_FormClosing copies them from the
        /// controls however the form closes.
        /// </summary>
        public int fntStart = 0;
        public int fntLenght = 1;
        public string fntName = string.Empty;
        public string fntDescr = string.Empty;

        #endregion

        #region FORM FUNCTIONS

        /// <summary>
        /// Order matters: FormPreinit sets the spinner limits and creates the timer,
        /// SymbDataPreInit sizes every array from the spinners, TestSymbolCreate fills the glyph
        /// bits, BitsSymbolToArray centres them in the canvas, and only then can GraphicsPreinit
        /// lay out and allocate the buffers.
        /// </summary>
        public FormCreateFont() {
            InitializeComponent();


            // sNums takes the checkbox state, replacing the field's initial value.
            GetControlsState();
            FormPreinit();

            SymbDataPreInit();
            TestSymbolCreate();

            BitsSymbolToArray();

            GraphicsPreinit();

            FontNameDescr();

            // The info strip text is built once here from the startup sizes and is not rebuilt
            // when the size or mode changes later.
            infoText = "Бит/символ:" + symTotalBits.ToString() + ", " +
                "Осн.смещ:" + symCopyfirstLineShift.ToString() + ", " +
                "Лин.смещ:" + symCopylineShift.ToString() + ", " +
                "всего бит в копии:" + symCopyTotalArraySize.ToString();
        }

        /// <summary>
        /// The arrays are reallocated here, so the glyph and canvas come back blank after any size
        /// or mode change.
        /// </summary>
        void RecreateSymbol() {
            // The hovered cell belongs to the old grid.
            lastPixelIndex = -1;
            curPixelIndex = -1;
            SymbDataPreInit();
            TestSymbolCreate();
            RedrawScreen();
        }

        /// <summary>
        /// Reads the initial sizes and decides which spinner steps in whole bytes: in vertical mode
        /// a column of Y cells holds the bytes, so Y gets minimum and step 8 and X steps by 1; in
        /// horizontal mode a row of X cells does, so X gets those limits and Y steps by 1.
        /// </summary>
        private void FormPreinit() {
            symbPixelsProp = (float)NMR_Prop.Value;
            // Both take NMR_PixY at first; the mode branch below reads the proper spinners for
            // modes 0 and 1, the only values NMR_Mode allows.
            symbPixelsX = (int)NMR_PixY.Value;
            symbPixelsY = (int)NMR_PixY.Value;

            if (NMR_Mode.Value == 0) {
                NMR_PixX.Minimum = 1;
                NMR_PixX.Increment = 1;
                NMR_PixY.Minimum = symBitSize;
                NMR_PixY.Increment = symBitSize;
                symbPixelsX = (int)NMR_PixX.Value;
                symbPixelsY = (int)NMR_PixY.Value;
            }
            else if (NMR_Mode.Value == 1) {
                NMR_PixX.Minimum = symBitSize;
                NMR_PixX.Increment = symBitSize;
                NMR_PixY.Minimum = 1;
                NMR_PixY.Increment = 1;
                symbPixelsX = (int)NMR_PixX.Value;
                symbPixelsY = (int)NMR_PixY.Value;

            }

            // Created once and reused by every repeat-shift handler.
            tmrRepeat = new Timer();
            tmrRepeat.Interval = 100;
            tmrRepeat.Tick += new EventHandler(TmrRepeat_Tick);
        }

        /// <summary>
        /// Fills the name and description boxes from the current size, e.g. "New font 8x12"; it
        /// runs on every size change, so text typed there is replaced.
        /// </summary>
        void FontNameDescr() {
            TBX_FntName.Text = "New font " + NMR_PixX.Value.ToString() + "x" + NMR_PixY.Value.ToString();
            TBX_FntDescr.Text = "Description of new font " + NMR_PixX.Value.ToString() + "x" + NMR_PixY.Value.ToString();
        }

        private void GetControlsState() {
            sNums = CBX_Nums.Checked;
        }

        /// <summary>
        /// Each handler sets Tag before calling Start; a Tag of -1 matches no MoveSymbol case, so a
        /// tick then only redraws.
        /// </summary>
        void TmrRepeat_Tick(object sender, EventArgs e) {
            MoveSymbol((int)tmrRepeat.Tag);
            RedrawScreen();
        }

        #endregion

        #region PAINT FUNCTIONS

        /// <summary>
        /// Recomputes the layout from the current client size and allocates fresh buffers for the
        /// grid and the info strip, so each redraw follows the form's size. It must run before
        /// ClearScreen and DrawInfoText, which use a bigInfoGrp that the previous redraw already
        /// disposed.
        /// </summary>
        void GraphicsPreinit() {


            GetBigPixSizes();


            frmContextGrp = BufferedGraphicsManager.Current;
            // The buffer context may hold buffers up to the whole form.
            frmContextGrp.MaximumBuffer = new Size(this.Width, this.Height);

            // The previous symbol buffer and form graphics are released first.
            if (bigSymGrp != null) bigSymGrp.Dispose();
            if (frmGrp != null) frmGrp.Dispose();
            frmGrp = this.CreateGraphics();

            bigSymGrp = frmContextGrp.Allocate(frmGrp, new Rectangle(bigSymFullRect.Location, bigSymFullRect.Size));
            bigSymGrp.Graphics.CompositingQuality = CompositingQuality.HighQuality;
            bigSymGrp.Graphics.CompositingMode = CompositingMode.SourceOver;
            bigSymGrp.Graphics.SmoothingMode = SmoothingMode.None;


            bigInfoGrp = frmContextGrp.Allocate(frmGrp, new Rectangle(BigInfoFullRect.Location, BigInfoFullRect.Size));
            bigInfoGrp.Graphics.CompositingQuality = CompositingQuality.HighQuality;
            bigInfoGrp.Graphics.CompositingMode = CompositingMode.SourceOver;
            bigInfoGrp.Graphics.SmoothingMode = SmoothingMode.None;


            // Clipping to the inset areas keeps cell and text drawing inside the frame, and the
            // hover code tests the pointer against this clip.
            bigSymGrp.Graphics.SetClip(bigSymAreaRect);
            bigInfoGrp.Graphics.SetClip(bigInfoRect);

        }

        // Method to compute pixel sizes
        private void GetBigPixSizes() {

            // Splits the client area into grid, info strip and bottom panel, then sizes a cell so
            // n cells and n-1 gaps of bigSymPixDist fill the inset area. Example at the designed
            // 509x861 client with an 8x12 glyph: the grid is 509x732, the inset area 505x728, and
            // a cell is (505-7)/8 = 62.25 wide and (728-11)/12 = 59.75 tall.
            bigSymFullRect = new Rectangle(this.ClientRectangle.X, this.ClientRectangle.Y,
            this.ClientRectangle.Width, this.ClientRectangle.Height - bigInfoPanelHeight - panel1.Height);

            bigSymAreaRect = new Rectangle(bigSymFullRect.X + bigSymFrameSize, bigSymFullRect.Y + bigSymFrameSize,
            bigSymFullRect.Width - bigSymFrameSize * 2, bigSymFullRect.Height - bigSymFrameSize * 2);

            BigInfoFullRect = new Rectangle(bigSymFullRect.X, bigSymFullRect.Bottom,
            bigSymFullRect.Width, bigInfoPanelHeight);

            bigInfoRect = new Rectangle(BigInfoFullRect.X + bigSymFrameSize, BigInfoFullRect.Y + bigSymFrameSize,
            BigInfoFullRect.Width - bigSymFrameSize * 2, BigInfoFullRect.Height - bigSymFrameSize * 2);


            // In the copy view the same formula uses the canvas cell counts, so cells come out
            // about half as large each way; both modes use identical formulas.
            if (showCopy) {
                if (sMode == 0) {                   // Vertical bytes mode
                    bigPointSizeX = (bigSymAreaRect.Width - bigSymPixDist * (copyPixelsX - 1f)) / copyPixelsX;
                    bigPointSizeY = (bigSymAreaRect.Height - bigSymPixDist * (copyPixelsY - 1f)) / copyPixelsY;
                }
                else if (sMode == 1) {               // Horizontal bytes mode
                    bigPointSizeX = (bigSymAreaRect.Width - bigSymPixDist * (copyPixelsX - 1f)) / copyPixelsX;
                    bigPointSizeY = (bigSymAreaRect.Height - bigSymPixDist * (copyPixelsY - 1f)) / copyPixelsY;
                }
            }
            else {
                if (sMode == 0) {                   // Vertical bytes mode
                    bigPointSizeX = (bigSymAreaRect.Width - bigSymPixDist * (symbPixelsX - 1f)) / symbPixelsX;
                    bigPointSizeY = (bigSymAreaRect.Height - bigSymPixDist * (symbPixelsY - 1f)) / symbPixelsY;
                }
                else if (sMode == 1) {               // Horizontal bytes mode
                    bigPointSizeX = (bigSymAreaRect.Width - bigSymPixDist * (symbPixelsX - 1f)) / symbPixelsX;
                    bigPointSizeY = (bigSymAreaRect.Height - bigSymPixDist * (symbPixelsY - 1f)) / symbPixelsY;
                }

            }


        }

        /// <summary>
        /// Clears the buffers GraphicsPreinit has just allocated.
        /// </summary>
        private void ClearScreen() {
            bigSymGrp.Graphics.Clear(bigSymBackColor);
            bigInfoGrp.Graphics.Clear(bigInfoBackColor);
        }

        /// <summary>
        /// Draws infoText centred in the strip, shows it and disposes the strip buffer, so it can
        /// run only once per GraphicsPreinit.
        /// </summary>
        void DrawInfoText() {

            StringFormat sf = new StringFormat();
            sf.Alignment = StringAlignment.Center;
            sf.LineAlignment = StringAlignment.Center;

            using (SolidBrush br = new SolidBrush(bigInfoForeColor)) bigInfoGrp.Graphics.DrawString(infoText, bigInfoFont, br, bigInfoRect, sf);
            sf.Dispose();

            bigInfoGrp.Render();
            bigInfoGrp.Dispose();
        }

        /// <summary>
        /// Full redraw in a fixed order: new layout and buffers, clear, the info strip (rendered
        /// and disposed at once), then the grid, whose rebuild also replaces symbPixPaths for
        /// hit-testing, and finally the grid buffer is shown. Paint calls this, so any invalidation
        /// redraws everything.
        /// </summary>
        private void RedrawScreen() {
            // Redraw screen
            GraphicsPreinit();

            ClearScreen();

            DrawInfoText();

            DrawBigSmpSymbol();

            bigSymGrp.Render();
        }

        #endregion

        #region MAIN FUNCTIONS

        /// <summary>
        /// Sizes every glyph array from the spinners. Horizontal example, 8x12: 8 cells a line,
        /// 96/8 = 12 bytes, 96 bits; the canvas is 16x24 = 384 cells, and lines go in at 96 + 8/2 =
        /// 100 and every 16 cells after. Index 100 is row 6, column 4 of the 16-wide canvas, so 6
        /// rows and 4 columns of margin surround the glyph on each side.
        /// </summary>
        private void SymbDataPreInit() {
            symbPixelsX = (int)NMR_PixX.Value;
            symbPixelsY = (int)NMR_PixY.Value;

            sMode = (int)NMR_Mode.Value;

            // Vertical mode: lines are columns of Y cells, so the same formulas centre columns in
            // a canvas 2Y cells tall.
            if (sMode == 0) {
                symBitsToLine = symbPixelsY;
                symTotalBytes = symbPixelsX * symbPixelsY / symBitSize;
                symTotalBits = symTotalBytes * symBitSize;


                symCopyTotalArraySize = symTotalBits * symHalfCopyArraySize;
                symCopyfirstLineShift = symTotalBits + symBitsToLine / 2;
                symCopylineShift = symBitsToLine * 2;

                // Test bytes
                symbTestBytes = new byte[symTotalBytes];
                symbTestBits = new bool[symTotalBytes * symBitSize];

                // New arrays are all false, so the glyph and canvas start blank.
                symbCopyMoveTest = new bool[symCopyTotalArraySize];

                copyPixelsX = symbPixelsX * 2;
                copyPixelsY = symbPixelsY * 2;


            }
            else if (sMode == 1) {
                symBitsToLine = symbPixelsX;
                symTotalBytes = symbPixelsX * symbPixelsY / symBitSize;
                symTotalBits = symTotalBytes * symBitSize;


                symCopyTotalArraySize = symTotalBits * symHalfCopyArraySize;
                symCopyfirstLineShift = symTotalBits + symBitsToLine / 2;
                symCopylineShift = symBitsToLine * 2;

                // Test bytes
                symbTestBytes = new byte[symTotalBytes];
                symbTestBits = new bool[symTotalBytes * symBitSize];

                symbCopyMoveTest = new bool[symCopyTotalArraySize];

                copyPixelsX = symbPixelsX * 2;
                copyPixelsY = symbPixelsY * 2;
            }
        }

        /// <summary>
        /// Expands symbTestBytes into symbTestBits, 8 bits per byte in array order. Widening to
        /// short and keeping the first 8 of the 16 BitArray bits gives the byte's bits from least
        /// to most significant; horizontal mode reverses them, so the most significant bit becomes
        /// the first cell of the line. Example: byte 1 lights the first cell of its line in
        /// vertical mode and the eighth in horizontal mode.
        /// </summary>
        private void TestSymbolCreate() {
            // Create symbol

            int v = 0;

            // Every glyph bit is overwritten, so grid edits not held in symbTestBytes are lost
            // when this runs.
            for (int i = 0; i < symbTestBytes.Length; i++) {
                BitArray bits = new BitArray(BitConverter.GetBytes((short)symbTestBytes[i]));
                bits.Length = symBitSize;

                if (sMode == 0) {
                    // Vertical bytes mode
                }
                else if (sMode == 1) {
                    // Horizontal bytes mode
                    bits = new BitArray(bits.Cast<bool>().Reverse().ToArray());
                }

                for (int j = 0; j < bits.Length; j++) {
                    symbTestBits[v] = bits[j];
                    v++;
                }
            }
        }

        /// <summary>
        /// Builds one rectangle path per cell of symBits and paints them. Cells run down a column
        /// in vertical mode and along a row in horizontal mode, wrapping after one line, which
        /// matches the line order of the glyph arrays.
        /// </summary>
        private void DrawBigSmpSymbol() {

            int cellsInLine = 0;
            // Draw symbols
            if (!showCopy) {
                symBits = symbTestBits;
            }
            else {
                symBits = symbCopyMoveTest;
            }

            if (symBits != null) {

                float X = bigSymAreaRect.X;
                float Y = bigSymAreaRect.Y;

                float pointSizeX = bigPointSizeX;
                float pointSizeY = bigPointSizeY;

                int symPixelsCount = 0;

                // Paths, pens and numbers are reallocated each redraw at the length of symBits, so
                // hover code indexing them by bit stays in range after a size change.
                symbPixPaths = new GraphicsPath[symBits.Length];
                if (symbPixPens != null) foreach (Pen p in symbPixPens) p.Dispose();
                symbPixPens = new Pen[symBits.Length];

                symbPixIndex = new int[symBits.Length];

                for (int i = 0; i < symBits.Length; i++) {

                    if (sMode == 0) {                   // Vertical bytes mode

                        PointF[] symbPixels = new PointF[5];
                        symbPixels[0] = new PointF(X, Y);              //start
                        symbPixels[1] = new PointF(X + pointSizeX, Y);
                        symbPixels[2] = new PointF(X + pointSizeX, Y + pointSizeY);
                        symbPixels[3] = new PointF(X, Y + pointSizeY);
                        symbPixels[4] = new PointF(X, Y);              //start

                        symbPixPaths[i] = new GraphicsPath();
                        symbPixPaths[i].AddLines(symbPixels);

                        if (symBits[i]) {
                            symbPixPens[symPixelsCount] = new Pen(pixOnColor);
                        }
                        else {
                            symbPixPens[symPixelsCount] = new Pen(pixOffColor);
                        }

                        Y += bigPointSizeY + bigSymPixDist;

                        symbPixIndex[symPixelsCount] = symPixelsCount;

                        symPixelsCount++;
                        cellsInLine++;

                        // After symbPixelsY cells, the layout starts a new column at the top. In
                        // the copy view, the wrap uses the copy grid size.
                        if (cellsInLine >= (showCopy ? copyPixelsY : symbPixelsY)) {
                            cellsInLine = 0;

                            Y = bigSymAreaRect.Y;
                            X += bigPointSizeX + bigSymPixDist;
                        }
                    }

                    else if (sMode == 1) {               // Horizontal bytes mode

                        PointF[] symbPixels = new PointF[5];
                        symbPixels[0] = new PointF(X, Y);              //start
                        symbPixels[1] = new PointF(X + pointSizeX, Y);
                        symbPixels[2] = new PointF(X + pointSizeX, Y + pointSizeY);
                        symbPixels[3] = new PointF(X, Y + pointSizeY);
                        symbPixels[4] = new PointF(X, Y);              //start

                        // symPixelsCount equals i here, since both advance once per cell.
                        symbPixPaths[symPixelsCount] = new GraphicsPath();
                        symbPixPaths[symPixelsCount].AddLines(symbPixels);

                        if (symBits[i]) {
                            symbPixPens[symPixelsCount] = new Pen(pixOnColor);
                        }
                        else {
                            symbPixPens[symPixelsCount] = new Pen(pixOffColor);
                        }

                        X += bigPointSizeX + bigSymPixDist;

                        symbPixIndex[symPixelsCount] = symPixelsCount;

                        symPixelsCount++;
                        cellsInLine++;

                        // Wrap after X cells, or the canvas width in the copy view. Example: 8
                        // cells of 62.25 plus 7 one-pixel gaps fill the 505-pixel width, then the
                        // next row starts at the left.
                        if (cellsInLine >= (showCopy ? copyPixelsX : symbPixelsX)) {
                            cellsInLine = 0;
                            X = bigSymAreaRect.X;
                            Y += bigPointSizeY + bigSymPixDist;
                        }

                    }


                }




                // Cells are always filled in a full redraw; off cells are painted first, then on
                // cells, with numbers as sNums says.
                bool fill = true;


            for (int i = 0; i < symbPixIndex.Length; i++) {
                if (!symBits[i]) {

                    DrawPoint(symbPixPaths[i], pixOffColor, symbPixIndex[i], fill, true, sNums);
                }
            }

            for (int i = 0; i < symbPixPaths.Length; i++) {
                if (symBits[i]) {

                    DrawPoint(symbPixPaths[i], pixOnColor, symbPixIndex[i], fill, true, sNums);
                }
            }

            }
        }

        /// <summary>
        /// Paints one cell as a fill or an outline and, if nums, its index on top. The number
        /// contrasts with a filled cell: black on a lit cell, white otherwise; in outline mode with
        /// back set it takes the cell's colour. Centring treats each character as fSize wide: a
        /// 62.25-wide cell gives fSize 20.75, so a two-digit number starts 31.125 - 20.75 = 10.375
        /// from the cell's left.
        /// </summary>
        void DrawPoint(GraphicsPath pPath, Color drawColor, int pixIndex, bool fill, bool back, bool nums) {


            SolidBrush sBr = new SolidBrush(drawColor);
            Pen p = new Pen(drawColor);

            if(fill) bigSymGrp.Graphics.FillPath(sBr, pPath);// Draw pixel
            else bigSymGrp.Graphics.DrawLines(p, pPath.PathPoints);
            sBr.Dispose();
            p.Dispose();

            if (nums) {
                // Draw pixel numbers
                Color clr = pixOnColor;

                if (fill) {
                    if (drawColor == pixOnColor) clr = pixOffColor;
                }
                else if (back) clr = drawColor;


                string sTxt = string.Format("{0:0}", pixIndex);
                float fSize = pPath.GetBounds().Width / 3;
                Brush br = new SolidBrush(clr);
                Font f = new Font("lucida console", fSize, FontStyle.Regular);


                PointF stringPointF = new PointF(
                    pPath.GetBounds().X + pPath.GetBounds().Width / 2 - (fSize * sTxt.Length) / 2,
                    pPath.GetBounds().Y + pPath.GetBounds().Height / 2 - fSize / 2);


            bigSymGrp.Graphics.DrawString(sTxt, f, br, stringPointF);
            br.Dispose();
            f.Dispose();
            }
        }


        private void BitsSymbolToArray() {
            // Bytes to copyCymb bits
            int toCopy = symCopyfirstLineShift;

            for (int i = 0; i < symTotalBits; i += symBitsToLine) {
                Array.Copy(symbTestBits, i, symbCopyMoveTest, toCopy, symBitsToLine);
                toCopy += symCopylineShift;
            }

        }

        /// <summary>
        /// Reverse of BitsSymbolToArray over the same canvas ranges, so after a rotation the glyph
        /// receives the centred window of the moved picture.
        /// </summary>
        private void BitsArrayToSymbol() {
            // copy bits to bytes

            int toCopy = symCopyfirstLineShift;

            for (int i = 0; i < symTotalBits; i += symBitsToLine) {
                Array.Copy(symbCopyMoveTest, toCopy, symbTestBits, i, symBitsToLine);
                toCopy += symCopylineShift;
            }

        }
        #endregion

        #region MOUSE EVENTS

        /// <summary>
        /// Handles each pointer move: finds the cell under the pointer and, only when it differs
        /// from curPixelIndex, restores the previous cell's colour, highlights the new one and
        /// applies the button action. Left paints a cell on, right off; Ctrl+left drag shifts the
        /// glyph toward the drag; Shift only highlights. Leaving the grid restores the last cell.
        /// Cells are drawn straight into bigSymGrp and rendered without a full redraw.
        /// </summary>
        private void MouseHoverPixelsWork(MouseEventArgs e) {

            // ModifierKeys is compared with ==, so a Ctrl or Shift branch runs only when that key
            // alone is held.
            Keys keyState = ModifierKeys;


            if (symbPixPaths != null) {
                PointF mouseXY = new PointF(e.X, e.Y);

                inRegion = false;

                // The clip is bigSymAreaRect, so the cell search runs only for points inside the
                // grid's inset area.
                if (bigSymGrp.Graphics.Clip.IsVisible(mouseXY)) {
                    if (symbPixPaths != null) {
                        for (int i = 0; i < symbPixPaths.Length; i++) {
                            // Set for any point inside the clip, including gaps between cells, so
                            // a gap does not restore the highlighted cell.
                            inRegion = true;
                            if (symbPixPaths[i].IsVisible(mouseXY)) {
                                // Acting only on a change of cell makes a drag change each cell
                                // once per visit instead of on every move event.
                                if (curPixelIndex != i) {

                                    // Last pixel repaint on last color
                                    if (lastPixelIndex != -1) {

                                        // Put the previous cell back in its on or off colour, with
                                        // its number as in a full redraw.
                                        Color clr = pixOffColor;

                                        if (symBits[lastPixelIndex]) clr = pixOnColor;

                                        if (sFill) using (SolidBrush sBr = new SolidBrush(clr)) bigSymGrp.Graphics.FillPath(sBr, symbPixPaths[lastPixelIndex]);// Fill pixel
                                        else using (Pen p = new Pen(clr)) bigSymGrp.Graphics.DrawLines(p, symbPixPaths[lastPixelIndex].PathPoints);

                                        if (sNums) {
                                            // Draw pixel numbers
                                            clr = pixOnColor;
                                            if (sFill) {
                                                    if (symBits[lastPixelIndex]) clr = pixOffColor;
                                            }
                                            else if (sBack) if (!symBits[lastPixelIndex]) clr = pixOffColor;

                                            float fSize = symbPixPaths[lastPixelIndex].GetBounds().Width / 3;
                                            Brush br = new SolidBrush(clr);

                                            string sTxt = string.Format("{0:0}", lastPixelIndex);
                                            
                                            Font f = new Font("lucida console", fSize, FontStyle.Regular);


                                            PointF stringPointF = new PointF(
                                                symbPixPaths[lastPixelIndex].GetBounds().X + symbPixPaths[lastPixelIndex].GetBounds().Width / 2 - (fSize * sTxt.Length) / 2,
                                                symbPixPaths[lastPixelIndex].GetBounds().Y + symbPixPaths[lastPixelIndex].GetBounds().Height / 2 - fSize / 2);


                                            bigSymGrp.Graphics.DrawString(sTxt, f, br, stringPointF);
                                            br.Dispose();
                                            f.Dispose();
                                        }

                                        // The previous cell may have been painted, so the glyph is
                                        // copied into the canvas right after; a later shift then
                                        // starts from the current bits.
                                        bigSymGrp.Render();

                                        // Copy symbol pixels to bits array
                                        BitsSymbolToArray();
                                    }

                                    // Current pixel repaint on current color
                                    Color color = Color.Orange;


                                    // Mouse move with pressed button property settings
                                    if (keyState == Keys.Control) {
                                        // The highlight colour shows the held modifier: orange for
                                        // none, cyan for Ctrl, light green for Shift.
                                        color = Color.Cyan;
                                    }
                                    else if (keyState == Keys.Shift) { color = Color.LightGreen; }

                                    // Left with no modifier lights the cell and right clears it,
                                    // each writing through symBits and setting changed.
                                    if (e.Button == MouseButtons.Left) {
                                        if(keyState == Keys.Control) {
                                            if (symbPixPaths[i].IsVisible(mouseXY)) {
                                                // Direction comes from the new cell's top-left
                                                // corner against the previous one: a cell to the
                                                // left gives MoveSymbol(0), to the right 1, above 2,
                                                // below 3. X is tested first, so a diagonal step
                                                // counts as horizontal. The full redraw rebuilds
                                                // symbPixPaths at the same length, so index i stays
                                                // valid.
                                                if (lastSelectedPixelPointF.X > symbPixPaths[i].PathPoints[0].X) {
                                                    MoveSymbol(0);
                                                    RedrawScreen();
                                                }
                                                else if (lastSelectedPixelPointF.X < symbPixPaths[i].PathPoints[0].X) {
                                                    MoveSymbol(1);
                                                    RedrawScreen();
                                                }
                                                else if (lastSelectedPixelPointF.Y > symbPixPaths[i].PathPoints[0].Y) {
                                                    MoveSymbol(2);
                                                    RedrawScreen();
                                                }
                                                else if (lastSelectedPixelPointF.Y < symbPixPaths[i].PathPoints[0].Y) {
                                                    MoveSymbol(3);
                                                    RedrawScreen();
                                                }
                                            }

                                        }
                                        else if(keyState == Keys.Shift) {
                                        color = Color.LightGreen;
                                        }
                                        else {
                                        symBits[i] = true;
                                        changed = true;
                                        }
                                    }
                                    else if (e.Button == MouseButtons.Right) {
                                        if (keyState == Keys.Control) {
                                            if (symbPixPaths[i].IsVisible(mouseXY)) {
                                            }
                                        }
                                        else if (keyState == Keys.Shift) {
                                        color = Color.LightGreen;
                                        }
                                        else {
                                        symBits[i] = false;
                                        changed = true;
                                        }
                                    }

                                    // The new cell takes the highlight colour; in fill mode its
                                    // number is black on a lit cell and white otherwise.
                                    if (sFill) using (SolidBrush sBr = new SolidBrush(color)) bigSymGrp.Graphics.FillPath(sBr, symbPixPaths[i]);// Fill pixel
                                    else using (Pen p = new Pen(color)) bigSymGrp.Graphics.DrawLines(p, symbPixPaths[i].PathPoints);

                                    if (sNums) {
                                        // Draw pixel numbers and back color
                                        Color clr = pixOnColor;

                                        if (sFill) {
                                            if (symBits[i]) clr = pixOffColor;
                                        }
                                        else clr = color;

                                        float fSize = symbPixPaths[i].GetBounds().Width / 3;
                                        Brush br = new SolidBrush(clr);
                                        string sTxt = string.Format("{0:0}", i);
                                        Font f = new Font("lucida console", fSize, FontStyle.Regular);


                                        PointF stringPointF = new PointF(
                                            symbPixPaths[i].GetBounds().X + symbPixPaths[i].GetBounds().Width / 2 - (fSize * sTxt.Length) / 2,
                                            symbPixPaths[i].GetBounds().Y + symbPixPaths[i].GetBounds().Height / 2 - fSize / 2);


                                        bigSymGrp.Graphics.DrawString(sTxt, f, br, stringPointF);
                                        br.Dispose();
                                        f.Dispose();
                                    }

                                    bigSymGrp.Render();
                                    

                                    // Remembered for restoring the cell later and for the next
                                    // Ctrl-drag direction.
                                    lastPixelIndex = i;
                                    lastSelectedPixelPointF = symbPixPaths[i].PathPoints[0];
                                }
                                // Set whenever the pointer is over cell i, so the key handlers and
                                // mouse down act on the cell under the pointer.
                                curPixelIndex = i;
                            }
                        }
                    }
                }
            }

            // Pixel pixel redraw (mouse move after pixel selected)
            if (lastPixelIndex != -1 && !inRegion) {



                // Reached when the pointer is outside the grid clip, as with the (0,0) event from
                // MouseLeave: the highlighted cell gets its bit colour back, the glyph is copied
                // into the canvas and the hover state is cleared.
                Color clr = pixOffColor;

                if (symBits[lastPixelIndex]) clr = pixOnColor;

                if (sFill) using (SolidBrush sBr = new SolidBrush(clr)) bigSymGrp.Graphics.FillPath(sBr, symbPixPaths[lastPixelIndex]);// Fill pixel
                else using (Pen p = new Pen(clr)) bigSymGrp.Graphics.DrawLines(p, symbPixPaths[lastPixelIndex].PathPoints);

                if (sNums) {
                    // Draw pixel numbers
                    Color clrr = pixOnColor;

                    // Number colour: in fill mode black on a lit cell; in outline mode with sBack,
                    // black on an off cell; otherwise white.
                    if (sFill) {
                            if (symBits[lastPixelIndex]) clrr = pixOffColor;
                        }
                        else if (sBack) if (!symBits[lastPixelIndex]) clrr = pixOffColor;

                    float fSize = symbPixPaths[lastPixelIndex].GetBounds().Width / 3;
                    Brush br = new SolidBrush(clrr);

                    string sTxt = string.Format("{0:0}", lastPixelIndex);

                    Font f = new Font("lucida console", fSize, FontStyle.Regular);


                    PointF stringPointF = new PointF(
                        symbPixPaths[lastPixelIndex].GetBounds().X + symbPixPaths[lastPixelIndex].GetBounds().Width / 2 - (fSize * sTxt.Length) / 2,
                        symbPixPaths[lastPixelIndex].GetBounds().Y + symbPixPaths[lastPixelIndex].GetBounds().Height / 2 - fSize / 2);


                    bigSymGrp.Graphics.DrawString(sTxt, f, br, stringPointF);
                    br.Dispose();
                    f.Dispose();
                }

                // Update screen
                bigSymGrp.Render();

                // Copy symbol pixels to bits array, as when the pointer enters another cell
                BitsSymbolToArray();



                // With both indices at -1 the key handlers and mouse down no longer act on any
                // cell.
                lastPixelIndex = -1;
                curPixelIndex = -1;
                inRegion = false;
            }

        }
        #endregion

        #region KEY EVENTS

        /// <summary>
        /// Rotates the whole canvas, then copies the centred window back into the glyph. Directions
        /// 0 and 1 rotate by one element, 2 and 3 by one canvas line. In horizontal mode that is
        /// one column left or right and one row up or down; in vertical mode, where lines are
        /// columns, 0 and 1 move along a column. An element leaving one end of a line enters the
        /// neighbouring line. Any other value, such as -1, changes nothing.
        /// </summary>
        void MoveSymbol(int mDir) {
            switch (mDir) {
                case 0:
                    List<bool> oneLeft = symbCopyMoveTest.ToList();
                    oneLeft.Add(symbCopyMoveTest[0]);
                    oneLeft.RemoveAt(0);

                    symbCopyMoveTest = oneLeft.ToArray();

                    BitsArrayToSymbol();
                    break;
                case 1:
                    List<bool> oneRight = symbCopyMoveTest.ToList();
                    // Insert puts the last element in front and makes the list one longer, so
                    // RemoveAt(Length) drops the old last element.
                    oneRight.Insert(0, symbCopyMoveTest[symbCopyMoveTest.Length - 1]);
                    oneRight.RemoveAt(symbCopyMoveTest.Length);

                    symbCopyMoveTest = oneRight.ToArray();

                    BitsArrayToSymbol();
                    break;
                case 2:
                    List<bool> oneUp = symbCopyMoveTest.ToList();
                    // Example, 8x12 horizontal: the first 16 elements, one canvas row, move to the
                    // end, so every row moves up one and the top row wraps to the bottom.
                    oneUp.AddRange(oneUp.GetRange(0, symCopylineShift));
                    oneUp.RemoveRange(0, symCopylineShift);

                    symbCopyMoveTest = oneUp.ToArray();

                    BitsArrayToSymbol();
                    break;
                case 3:
                    List<bool> oneDown = symbCopyMoveTest.ToList();
                    oneDown.InsertRange(0, oneDown.GetRange(oneDown.Count - symCopylineShift, symCopylineShift));
                    oneDown.RemoveRange(oneDown.Count - symCopylineShift, symCopylineShift);

                    symbCopyMoveTest = oneDown.ToArray();

                    BitsArrayToSymbol();
                    break;
            }
        }

        /// <summary>
        /// While the pointer is over a cell, pressing Ctrl or Shift recolours that cell cyan or
        /// light green, matching the hover highlight, so the active mode shows before the mouse
        /// moves. Ctrl is tested first.
        /// </summary>
        private void KeyEventDownAllControls(KeyEventArgs e) {

            // IF MOUSE POINTER ON SYMBOL AREA !!!
            if (curPixelIndex != -1) {
                if (e.Control) {
                    Color color = Color.Cyan;

                    if (sFill) bigSymGrp.Graphics.FillPath(new SolidBrush(color), symbPixPaths[curPixelIndex]);// Fill pixel
                    else bigSymGrp.Graphics.DrawLines(new Pen(color), symbPixPaths[curPixelIndex].PathPoints);

                    if (sNums) {
                        // Draw pixel numbers and back color
                        Color clr = pixOnColor;

                        if (sFill) {
                            if (symBits[curPixelIndex]) clr = pixOffColor;
                        }
                        else clr = color;

                        float fSize = symbPixPaths[curPixelIndex].GetBounds().Width / 3;
                        Brush br = new SolidBrush(clr);
                        string sTxt = string.Format("{0:0}", curPixelIndex);
                        Font f = new Font("lucida console", fSize, FontStyle.Regular);


                        PointF stringPointF = new PointF(
                            symbPixPaths[curPixelIndex].GetBounds().X + symbPixPaths[curPixelIndex].GetBounds().Width / 2 - (fSize * sTxt.Length) / 2,
                            symbPixPaths[curPixelIndex].GetBounds().Y + symbPixPaths[curPixelIndex].GetBounds().Height / 2 - fSize / 2);


                        bigSymGrp.Graphics.DrawString(sTxt, f, br, stringPointF);
                    }

                    bigSymGrp.Render();

                }
                else if (e.Shift) {

                    Color color = Color.LightGreen;

                    if (sFill) bigSymGrp.Graphics.FillPath(new SolidBrush(color), symbPixPaths[curPixelIndex]);// Fill pixel
                    else bigSymGrp.Graphics.DrawLines(new Pen(color), symbPixPaths[curPixelIndex].PathPoints);

                    if (sNums) {
                        // Draw pixel numbers and back color
                        Color clr = pixOnColor;

                        if (sFill) {
                            if (symBits[curPixelIndex]) clr = pixOffColor;
                        }
                        else clr = color;

                        float fSize = symbPixPaths[curPixelIndex].GetBounds().Width / 3;
                        Brush br = new SolidBrush(clr);
                        string sTxt = string.Format("{0:0}", curPixelIndex);
                        Font f = new Font("lucida console", fSize, FontStyle.Regular);


                        PointF stringPointF = new PointF(
                            symbPixPaths[curPixelIndex].GetBounds().X + symbPixPaths[curPixelIndex].GetBounds().Width / 2 - (fSize * sTxt.Length) / 2,
                            symbPixPaths[curPixelIndex].GetBounds().Y + symbPixPaths[curPixelIndex].GetBounds().Height / 2 - fSize / 2);


                        bigSymGrp.Graphics.DrawString(sTxt, f, br, stringPointF);
                    }

                    bigSymGrp.Render();

                }
            }
        }

        /// <summary>
        /// Releasing Ctrl or Shift paints the cell back in the plain orange highlight.
        /// lastPixelIndex is -1 exactly when curPixelIndex is, since the hover code and
        /// RecreateSymbol set and clear them together.
        /// </summary>
        private void KeyEventUpAllControls(KeyEventArgs e) {
            if (e.KeyCode == Keys.ControlKey || e.KeyCode == Keys.ShiftKey) {
                // Pixel pixel redraw (mouse move after pixel selected)
                if (lastPixelIndex != -1) {
                    Color color = Color.Orange;

                    if (sFill) bigSymGrp.Graphics.FillPath(new SolidBrush(color), symbPixPaths[curPixelIndex]);// Fill pixel
                    else bigSymGrp.Graphics.DrawLines(new Pen(color), symbPixPaths[curPixelIndex].PathPoints);

                    if (sNums) {
                        // Draw pixel numbers and back color
                        Color clr = pixOnColor;

                        if (sFill) {
                            if (symBits[curPixelIndex]) clr = pixOffColor;
                        }
                        else clr = color;

                        float fSize = symbPixPaths[curPixelIndex].GetBounds().Width / 3;
                        Brush br = new SolidBrush(clr);
                        string sTxt = string.Format("{0:0}", curPixelIndex);
                        Font f = new Font("lucida console", fSize, FontStyle.Regular);


                        PointF stringPointF = new PointF(
                            symbPixPaths[curPixelIndex].GetBounds().X + symbPixPaths[curPixelIndex].GetBounds().Width / 2 - (fSize * sTxt.Length) / 2,
                            symbPixPaths[curPixelIndex].GetBounds().Y + symbPixPaths[curPixelIndex].GetBounds().Height / 2 - fSize / 2);


                        bigSymGrp.Graphics.DrawString(sTxt, f, br, stringPointF);
                    }

                    bigSymGrp.Render();
                }
            }
        }

        #endregion

        #region EVENT HANDLERS
        private void TestMoveSymbol() {
        }

        private void FormCreateFont_MouseMove(object sender, MouseEventArgs e) {
            MouseHoverPixelsWork(e);
        }

        private void BTN_Close_Click(object sender, EventArgs e) {
            this.Close();
        }

        private void BTN_Redraw_Click(object sender, EventArgs e) {
            RedrawScreen();
        }

        /// <summary>
        /// Draws the grid once the form is first shown.
        /// </summary>
        private void FormCreateFont_Shown(object sender, EventArgs e) {
            
            this.Validate();
            this.ValidateChildren();
            RedrawScreen();
        }

        private void BTN_ToArray_Click(object sender, EventArgs e) {
            BitsSymbolToArray();
        }

        private void BTN_ToSymbol_Click(object sender, EventArgs e) {
            BitsArrayToSymbol();
        }


        private void FormCreateFont_Resize(object sender, EventArgs e) {
        }

        /// <summary>
        /// Every paint rebuilds buffers and layout from scratch, which is how a resized form gets a
        /// rescaled grid; the Resize handler itself does nothing.
        /// </summary>
        private void FormCreateFont_Paint(object sender, PaintEventArgs e) {
            RedrawScreen();

        }

        /// <summary>
        /// Switches the grid between glyph and canvas; the redraw recomputes cell sizes and points
        /// symBits at the chosen array.
        /// </summary>
        private void CBX_ShowCopyArray_CheckedChanged(object sender, EventArgs e) {
            showCopy = ((CheckBox)sender).Checked;
            RedrawScreen();
        }

        private void BTN_ToLeft_Click(object sender, EventArgs e) {
        }

        private void BTN_ToRight_Click(object sender, EventArgs e) {
        }

        private void BTN_ToTop_Click(object sender, EventArgs e) {
        }

        private void BTN_ToBottom_Click(object sender, EventArgs e) {

        }

        private void FormCreateFont_MouseLeave(object sender, EventArgs e) {
            // Point (0,0) lies outside the grid clip, which starts bigSymFrameSize pixels in, so
            // this runs the restore path and clears the hover cell.
            MouseHoverPixelsWork(new MouseEventArgs(MouseButtons.None, 0, 0, 0, 0));
        }

        /// <summary>
        /// With no modifier, a click sets (left) or clears (right) the bit under the pointer,
        /// unless a drag has already edited a cell since the last mouse up. The bit changes without
        /// a repaint here; the cell shows its new colour when the hover code restores it or on the
        /// next full redraw. Ctrl+left shows the cyan highlight.
        /// </summary>
        private void FormCreateFont_MouseDown(object sender, MouseEventArgs e) {

            Keys keyState = ModifierKeys;

            if (curPixelIndex != -1) {
                if (inRegion) {
                    if(keyState == Keys.Control) {
                        if (e.Button == MouseButtons.Left)
                        {
                        // Current pixel click
                        Color color = Color.Cyan;

                        if (sFill) bigSymGrp.Graphics.FillPath(new SolidBrush(color), symbPixPaths[curPixelIndex]);// Fill pixel
                        else bigSymGrp.Graphics.DrawLines(new Pen(color), symbPixPaths[curPixelIndex].PathPoints);


                        if (sNums) {
                            // Draw pixel numbers and back color
                            Color clr = pixOnColor;

                            if (sFill) {
                                if (symBits[curPixelIndex]) clr = pixOffColor;
                            }
                            else clr = color;

                            float fSize = symbPixPaths[curPixelIndex].GetBounds().Width / 3;
                            Brush br = new SolidBrush(clr);
                            string sTxt = string.Format("{0:0}", curPixelIndex);
                            Font f = new Font("lucida console", fSize, FontStyle.Regular);


                            PointF stringPointF = new PointF(
                                symbPixPaths[curPixelIndex].GetBounds().X + symbPixPaths[curPixelIndex].GetBounds().Width / 2 - (fSize * sTxt.Length) / 2,
                                symbPixPaths[curPixelIndex].GetBounds().Y + symbPixPaths[curPixelIndex].GetBounds().Height / 2 - fSize / 2);


                            bigSymGrp.Graphics.DrawString(sTxt, f, br, stringPointF);
                        }

                        bigSymGrp.Render();
                        }
                    }
                    else if(keyState == Keys.Shift) {
                    }
                    else if(keyState == Keys.Alt) {
                    }
                    else {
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

        /// <summary>
        /// Ends a drag so the next click can set a bit again.
        /// </summary>
        private void FormCreateFont_MouseUp(object sender, MouseEventArgs e) {
            changed = false;
        }

        private void NMR_TestSymbol_ValueChanged(object sender, EventArgs e) {
        }

        /// <summary>
        /// Space shifts once straight away, then the timer repeats the same direction every 100 ms
        /// until ButtonsMoveStop.
        /// </summary>
        private void BTN_ToLeft_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Space) {
                MoveSymbol(0);
                RedrawScreen();
                tmrRepeat.Tag = 0;
                tmrRepeat.Start();
            }
        }

        private void BTN_ToRight_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Space) {
                MoveSymbol(1);
                RedrawScreen();
                tmrRepeat.Tag = 1;
                tmrRepeat.Start();
            }
        }

        private void BTN_ToTop_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Space) {
                MoveSymbol(2);
                RedrawScreen();
                tmrRepeat.Tag = 2;
                tmrRepeat.Start();
            }
        }

        private void BTN_ToBottom_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Space) {
                MoveSymbol(3);
                RedrawScreen();
                tmrRepeat.Tag = 3;
                tmrRepeat.Start();
                RedrawScreen();
            }
        }


        /// <summary>
        /// Mouse down works like Space: one shift now, then repeats from the timer.
        /// </summary>
        private void BTN_ToLeft_MouseDown(object sender, MouseEventArgs e) {
            MoveSymbol(0);
            RedrawScreen();
            tmrRepeat.Tag = 0;
            tmrRepeat.Start();
        }

        private void BTN_ToRight_MouseDown(object sender, MouseEventArgs e) {
            MoveSymbol(1);
            RedrawScreen();
            tmrRepeat.Tag = 1;
            tmrRepeat.Start();
        }

        private void BTN_ToTop_MouseDown(object sender, MouseEventArgs e) {
            MoveSymbol(2);
            RedrawScreen();
            tmrRepeat.Tag = 2;
            tmrRepeat.Start();
        }

        private void BTN_ToBottom_MouseDown(object sender, MouseEventArgs e) {
            MoveSymbol(3);
            RedrawScreen();
            tmrRepeat.Tag = 3;
            tmrRepeat.Start();
        }



        private void BTN_ToBottom_MouseUp(object sender, MouseEventArgs e) {
        }


        /// <summary>
        /// KeyPreview sends keys here before the focused control; a Ctrl or Shift press recolours
        /// the hovered cell and is marked handled.
        /// </summary>
        private void FormCreateFont_KeyDown(object sender, KeyEventArgs e) {
            if (e.Control || e.Shift) {
                KeyEventDownAllControls(e);
                e.Handled = true;
            }
        }

        /// <summary>
        /// KeyData must be the Ctrl or Shift key alone, so a release combined with another modifier
        /// is ignored.
        /// </summary>
        private void FormCreateFont_KeyUp(object sender, KeyEventArgs e) {
            if (e.KeyData == Keys.ControlKey || e.KeyData == Keys.ShiftKey) {
                KeyEventUpAllControls(e);
                e.Handled = true;
            }
        }


        /// <summary>
        /// Stops repeating; Tag -1 turns any tick still queued into a redraw with no shift.
        /// </summary>
        void ButtonsMoveStop(object sender, KeyEventArgs e) {
            tmrRepeat.Tag = -1;
            tmrRepeat.Stop();
        }

        void ButtonsMoveStop(object sender, MouseEventArgs e) {
            tmrRepeat.Tag = -1;
            tmrRepeat.Stop();
        }

        #endregion

        private void BTN_Cancel_Click(object sender, EventArgs e) {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// The public results are filled by FormCreateFont_FormClosing on the way out.
        /// </summary>
        private void BTN_OK_Click(object sender, EventArgs e) {
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// In horizontal mode Y follows X times the proportion, e.g. 8 * 1.5 = 12, but only when
        /// the product fits NMR_PixY.Maximum; with X = 96 and 1.5 the product 144 exceeds 128 and Y
        /// stays. A change of Y runs its own handler, which also rebuilds the glyph, and the int
        /// casts drop any fraction.
        /// </summary>
        private void NMR_PixX_ValueChanged(object sender, EventArgs e) {
            if (NMR_Mode.Value == 0) {
            }
            else if (NMR_Mode.Value == 1) {
                if (NMR_PixX.Value * (decimal)symbPixelsProp <= NMR_PixY.Maximum) NMR_PixY.Value = (decimal)((float)NMR_PixX.Value * symbPixelsProp);

            }
            symbPixelsX = (int)NMR_PixX.Value;
            symbPixelsY = (int)NMR_PixY.Value;

            FontNameDescr();

            RecreateSymbol();
        }

        /// <summary>
        /// Any Y change renames the font and rebuilds the glyph blank.
        /// </summary>
        private void NMR_PixY_ValueChanged(object sender, EventArgs e) {
            symbPixelsX = (int)NMR_PixX.Value;
            symbPixelsY = (int)NMR_PixY.Value;

            FontNameDescr();

            RecreateSymbol();
        }

        /// <summary>
        /// Swaps which side counts bytes: vertical mode makes Y step by 8 and X by 1, horizontal
        /// the reverse, then rebuilds the glyph blank for the new layout.
        /// </summary>
        private void NMR_Mode_ValueChanged(object sender, EventArgs e) {
            sMode = (int)NMR_Mode.Value;
            if (sMode == 0) {
                NMR_PixX.Minimum = 1;
                NMR_PixX.Increment = 1;
                NMR_PixY.Minimum = symBitSize;
                NMR_PixY.Increment = symBitSize;
                symbPixelsX = (int)NMR_PixX.Value;
                symbPixelsY = (int)NMR_PixY.Value;
                RecreateSymbol();
            }
            else if (sMode == 1) {
                NMR_PixX.Minimum = symBitSize;
                NMR_PixX.Increment = symBitSize;
                NMR_PixY.Minimum = 1;
                NMR_PixY.Increment = 1;
                symbPixelsX = (int)NMR_PixX.Value;
                symbPixelsY = (int)NMR_PixY.Value;
                RecreateSymbol();
            }
        }

        /// <summary>
        /// symBits is whichever array the last redraw chose; after editing it, the glyph is copied
        /// into the canvas so later shifts start from it.
        /// </summary>
        private void BTN_Clear_Click(object sender, EventArgs e) {
            for (int i = 0; i < symBits.Length; i++) symBits[i] = false;

            BitsSymbolToArray();

            RedrawScreen();
        }

        private void BTN_Fill_Click(object sender, EventArgs e) {
            for (int i = 0; i < symBits.Length; i++) symBits[i] = true;

            BitsSymbolToArray();

            RedrawScreen();
        }

        private void BTN_Chess_Click(object sender, EventArgs e) {
            int j = 0;
            bool chk = true;
            for (int i = 0; i < symBits.Length; i++) {
                symBits[i] = chk;
                chk = !chk;

                j++;
                if(j < symBitsToLine) {
                    }
                else {
                    chk = !chk;
                    j = 0;
                    }

                }

            BitsSymbolToArray();

            RedrawScreen();
        }

        /// <summary>
        /// Shows the glyph size, mode, client and grid sizes, array length and line length in a
        /// message box.
        /// </summary>
        private void BTN_Info_Click(object sender, EventArgs e) {
            MessageBox.Show("X:" + symbPixelsX.ToString() + ", Y:" + symbPixelsY.ToString() + ", sMode:" + sMode.ToString()+", fSize:"+this.ClientRectangle.Size.ToString()+", sSize:"+bigSymAreaRect.Size.ToString()+", aLenght:" + symBits.Length.ToString()+", bLine:"+symBitsToLine.ToString());
        }

        private void BTN_Invert_Click(object sender, EventArgs e) {
            for (int i = 0; i < symBits.Length; i++) symBits[i] = !symBits[i];

            BitsSymbolToArray();

            RedrawScreen();
        }

        /// <summary>
        /// The proportion is applied at once to the side that does not count bytes: X = Y * prop in
        /// vertical mode, Y = X * prop in horizontal. Example: X = 16 and 1.5 give Y = 24, whose
        /// handler then rebuilds the glyph.
        /// </summary>
        private void NMR_Prop_ValueChanged(object sender, EventArgs e) {
            symbPixelsProp = (float)NMR_Prop.Value;
            if (sMode == 0) {
                // The cast truncates. The other spinner is set only when the value fits its
                // Maximum, as in NMR_PixX_ValueChanged.
                if (NMR_PixY.Value * (decimal)symbPixelsProp <= NMR_PixX.Maximum) NMR_PixX.Value = (int)(NMR_PixY.Value * (decimal)symbPixelsProp);
            }
            else if (sMode == 1) {
                if (NMR_PixX.Value * (decimal)symbPixelsProp <= NMR_PixY.Maximum) NMR_PixY.Value = (int)(NMR_PixX.Value * (decimal)symbPixelsProp);
            }
        }

        /// <summary>
        /// Changes number display and redraws the whole grid.
        /// </summary>
        private void CBX_Nums_CheckedChanged(object sender, EventArgs e) {
            sNums = CBX_Nums.Checked;
            RedrawScreen();
        }

        /// <summary>
        /// Loads bytes from the import dialog into the glyph; TestSymbolCreate then replaces every
        /// glyph bit, so current grid edits are overwritten before the canvas copy and redraw.
        /// Example: 20 imported bytes into a 12-byte glyph keep the first 12.
        /// </summary>
        private void BTN_ImportCustom_Click(object sender, EventArgs e) {
            FormImportSymbolData f = new FormImportSymbolData();
            if(DialogResult.OK == f.ShowDialog()) {
                // As many bytes as both hold; the rest of the glyph becomes zero.
                nBytes = f.symbBytes;
                Array.Clear(symbTestBytes, 0, symbTestBytes.Length);
                Array.Copy(nBytes, symbTestBytes, Math.Min(nBytes.Length, symbTestBytes.Length));

                TestSymbolCreate();
                BitsSymbolToArray();
                RedrawScreen();
            }
        }

        /// <summary>
        /// Shared by the six size buttons: Pix X takes the first number of the label, then Pix Y
        /// the second; the spinners' own handlers rebuild the glyph.
        /// </summary>
        private void BTN_Size_Click(object sender, EventArgs e) {
            // Example: "64x96" sets X to 64; in horizontal mode with proportion 1.5 the X handler
            // already sets Y to 96, so the second assignment leaves Y as it is.
            string[] sz = ((Button)sender).Text.Split('x');
            NMR_PixX.Value = int.Parse(sz[0]);
            NMR_PixY.Value = int.Parse(sz[1]);
        }

        /// <summary>
        /// Clicking the label cycles start and length through fixed pairs: start 0 becomes 32 with
        /// length 94, 32 becomes 48 with 10, 48 becomes 65 with 61, and 65 becomes 0 with 255. Any
        /// other start leaves both unchanged.
        /// </summary>
        private void LBL_Start_Click(object sender, EventArgs e) {
            switch((int)NMR_Start.Value) {
                case 0:
                NMR_Start.Value = 32;
                NMR_Lenght.Value = 94;
                    break;
                case 32:
                NMR_Start.Value = 48;
                NMR_Lenght.Value = 10;
                    break;
                case 48:
                NMR_Start.Value = 65;
                NMR_Lenght.Value = 61;
                    break;
                case 65:
                NMR_Start.Value = 0;
                NMR_Lenght.Value = 255;
                    break;
            }
        }

        /// <summary>
        /// Cycles the length 1 → 10 → 61 → 94 → 255 → 1; any other value stays.
        /// </summary>
        private void LBL_Lenght_Click(object sender, EventArgs e) {
            switch((int)NMR_Lenght.Value) {
                case 1:
                NMR_Lenght.Value = 10;
                    break;
                case 10:
                NMR_Lenght.Value = 61;
                    break;
                case 61:
                NMR_Lenght.Value = 94;
                    break;
                case 94:
                NMR_Lenght.Value = 255;
                    break;
                case 255:
                NMR_Lenght.Value = 1;
                    break;
            }
        }

        /// <summary>
        /// Copies the settings to the public fields on every close, including Cancel and the title
        /// bar button, so they are filled whatever DialogResult is.
        /// </summary>
        private void FormCreateFont_FormClosing(object sender, FormClosingEventArgs e) {
            fntStart = (int)NMR_Start.Value;
            fntLenght = (int)NMR_Lenght.Value;
            fntName = TBX_FntName.Text;
            fntDescr = TBX_FntDescr.Text;
        }
    }
}

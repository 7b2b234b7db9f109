/*
 * Builds and parses the byte frames exchanged with the carver, and prepares bitmaps for it.
 * Instruction holds four-byte command templates that start with 0xff, in which trailing zero bytes
 * are parameter slots. SetPara fills a send template's slots, and CheckCommand finds and
 * identifies a received frame inside a byte buffer; each enum value equals its template's index in
 * the matching table. LaserImage owns one Bitmap that its methods replace or edit in place.
 * Resizing, clearing and text drawing work on 24bpp RGB, while thresholding, dithering, inversion
 * and 1bpp packing first bring the image to 8bpp gray through To8bppImage, whose palette maps each
 * index to the same gray level.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.IO;
using System.Diagnostics;

namespace LaserCarver
{
    /// <summary>
    /// Templates are static arrays shared by all instances. SetPara and CheckCommand use no
    /// instance fields, so they keep no state between calls.
    /// </summary>
    class Instruction
    {
        /// <summary>
        /// Each value equals the index of its template in SendCommands, with None sitting on
        /// InstructionHeader at 0, so a value can index the table directly. A new member needs a
        /// template at the same position.
        /// </summary>
        public enum SendCommandName
        {
            None,
            ConnectReq,
            StartCarver,
            PauseCarver,
            RestartCarver,
            LocateToCenter,
            LocateToRect,
            MoveUp,
            MoveDown,
            MoveLeft,
            MoveRight,
            ProgressForward,
            ProgressBackward,
            ReverseX,
            ReverseY,
            SendFireRank,
            PowerRestart,
            PowerOff,
        }

        /// <summary>
        /// Each value equals the index of its template in RecvCommands; CheckCommand casts the
        /// matching index straight to this enum.
        /// </summary>
        public enum RecvCommandName
        { 
            None,
            ConnectAsk,
            TransferImage,
            Version,
            ProgressX,
            ProgressY,
            EraseDone,
            CarverDone,
            LowPowerSleep,
            OverTimeSleep,
            Debug,
            BatteryLevel,
            RecvFirkRank
        }

        /// <summary>
        /// Keeps the template up to its first zero byte and appends the parameter bytes. For
        /// example, SendFireRank {ff,05,00,00} with {0x32} becomes {ff,05,32}, and StartCarver
        /// {ff,01,01,00} with {0x10} becomes {ff,01,01,10}. The output length therefore depends on
        /// where the first zero sits. A template with no zero byte comes back as an unchanged copy.
        /// </summary>
        public byte[] SetPara(byte[] srcInstruction, byte[] AppendixPara)
        {
            List<byte> Items = new List<byte>(srcInstruction);
            int end_pos = Items.IndexOf((byte)0x00);
            if (end_pos != -1)
            {
                // Everything from the first zero to the end is dropped, including later slots,
                // before the parameter is added.
                Items.RemoveRange(end_pos, srcInstruction.Length - end_pos);
                Items.AddRange(AppendixPara);
            }
            return Items.ToArray();
        }

        /// <summary>
        /// Tries each receive template in table order against the next 0xff that has a full frame
        /// after it. The first template whose nonzero bytes all match wins, and the bytes under its
        /// zero slots become Para. An empty buffer returns None with Para null; a buffer with no
        /// match returns None, an empty Para and CommandPos -1. Example: {12,ff,03,40,01} gives
        /// ProgressX, Para {40,01}, CommandPos 1.
        /// </summary>
        public RecvCommandName CheckCommand(byte[] srcList, out byte[] Para, out int CommandPos)
        {
            List<byte> srcItems = srcList.ToList<byte>();
            List<byte> ParaItems = new List<byte>();
            int index = 0;
            int StartPos = 0;
            int i = 0;
            RecvCommandName result = RecvCommandName.None;
            Para = null;
            CommandPos = -1;
            if (srcList.Length == 0) return RecvCommandName.None;
            while (InstructionHeader[i] != 0x00) i++;
            // i is now the header's first zero position, 1 for {ff,00,00,00}. Comparison starts
            // there because the leading 0xff already matched through IndexOf. Each pass handles
            // one 0xff candidate, and a candidate too close to the end to hold a full frame is
            // skipped.
            do
            {
                index = srcItems.IndexOf(InstructionHeader.First(), StartPos);
                // Searching resumes after this candidate, so a failed 0xff is not examined again.
                // When index is -1 the loop condition ends the scan.
                StartPos = index + 1;
                // Frame length is taken from the header template. Every receive template is four
                // bytes, so index + k stays inside the buffer.
                if (index != -1 && index + RecvCommands[0].Length <= srcItems.Count)
                {
                    // Order matters: ConnectAsk {ff,01,00,00} is tried first and takes any frame
                    // whose second byte is 01.
                    for (int j = 1; j < RecvCommands.Length; j++)
                    {
                        // In each template as initialized, the zero bytes come after the nonzero
                        // ones. A template that mismatches therefore fails before collecting any
                        // parameter byte, and ParaItems ends up holding only the winner's slots.
                        for (int k = i; k < RecvCommands[j].Length; k++)
                        {
                            // A zero template byte is a parameter slot, so the received byte is
                            // kept whatever its value.
                            if (RecvCommands[j][k] == 0x00)
                                ParaItems.Add(srcItems[index + k]);
                            else if (srcItems[index + k] != RecvCommands[j][k])
                            {
                                result = RecvCommandName.None;
                                break;
                            }
                            else result = (RecvCommandName)j;
                        }
                        // result is set on each matching nonzero byte and reset on a mismatch, so
                        // it is non-None here only if the whole template matched. For example, ff
                        // 06 05 fails TransferImage at its 01 but matches CarverDone, whose third
                        // byte is a slot.
                        if (result != RecvCommandName.None) break;
                    }
                }
            } while (index != -1 && result == RecvCommandName.None);
            Para = ParaItems.ToArray();
            // The matched 0xff offset, or -1 after the last failed search.
            CommandPos = index;
            return result;
        }

        /// <summary>
        /// Leading template whose length sets the frame size CheckCommand requires, and whose first
        /// zero sets where comparison starts.
        /// </summary>
        public static byte[] InstructionHeader { get; set; } = new byte[] {0xff, 0x00, 0x00, 0x00};
        public static byte[] StartCarver { get; set; } = new byte[] {0xff, 0x01, 0x01, 0x00};
        public static byte[] PauseCarver { get; set; } = new byte[] {0xff, 0x01, 0x02, 0x00};
        public static byte[] RestartCarver { get; set; } = new byte[] {0xff, 0x01, 0x03, 0x00};
        public static byte[] LocateToCenter { get; set; } = new byte[] {0xff, 0x02, 0x01, 0x00};
        public static byte[] LocateToRect { get; set; } = new byte[] {0xff, 0x02, 0x02, 0x00};
        public static byte[] MoveUp { get; set; } = new byte[] {0xff, 0x03, 0x01, 0x00};
        public static byte[] MoveDown { get; set; } = new byte[] {0xff, 0x03, 0x02, 0x00};
        public static byte[] MoveLeft { get; set; } = new byte[] {0xff, 0x03, 0x03, 0x00};
        public static byte[] MoveRight { get; set; } = new byte[] {0xff, 0x03, 0x04, 0x00};
        public static byte[] ProgressForward { get; set; } = new byte[] {0xff, 0x07, 0x02, 0x00};
        public static byte[] ProgressBackward { get; set; } = new byte[] {0xff, 0x07, 0x01, 0x00};
        public static byte[] ReverseX { get; set; } = new byte[] {0xff, 0x08, 0x01, 0x00};
        public static byte[] ReverseY { get; set; } = new byte[] {0xff, 0x08, 0x02, 0x00};
        public static byte[] PowerRestart { get; set; } = new byte[] {0xff, 0x04, 0x01, 0x00};
        public static byte[] PowerOff { get; set; } = new byte[] {0xff, 0x04, 0x02, 0x00};

        public static byte[] ConnectAsk { get; set; } = new byte[] {0xff, 0x01, 0x00, 0x00};
        public static byte[] TransferImage { get; set; } = new byte[] {0xff, 0x06, 0x01, 0x00};
        /// <summary>
        /// Cut at byte 2 by SetPara, so the parameter bytes follow ff 05 directly.
        /// </summary>
        public static byte[] SendFireRank { get; set; } = new byte[] {0xff, 0x05, 0x00, 0x00};
        public static byte[] RecvFireRank { get; set; } = new byte[] {0xff, 0x0A, 0x00, 0x00};

        public static byte[] MoveToX { get; set; } = new byte[] {0xff, 0x0A, 0x00, 0x00};
        public static byte[] MoveToY { get; set; } = new byte[] {0xff, 0x0B, 0x00, 0x00};

        public static byte[] ConnectReq { get; set; } = new byte[] {0xff, 0x09, 0x00, 0x00};
        public static byte[] Version { get; set; } = new byte[] {0xff, 0x02, 0x00, 0x00};
        public static byte[] ProgressX { get; set; } = new byte[] {0xff, 0x03, 0x00, 0x00};
        public static byte[] ProgressY { get; set; } = new byte[] {0xff, 0x04, 0x00, 0x00};
        public static byte[] EraseDone { get; set; } = new byte[] {0xff, 0x05, 0x01, 0x00};
        public static byte[] CarverDone { get; set; } = new byte[] {0xff, 0x06, 0x00, 0x00};
        public static byte[] LowPowerSleep { get; set; } = new byte[] {0xff, 0x07, 0x01, 0x00};
        public static byte[] OverTimeSleep { get; set; } = new byte[] {0xff, 0x07, 0x02, 0x00};
        public static byte[] Debug { get; set; } = new byte[] {0xff, 0x08, 0x00, 0x00};
        public static byte[] BatteryLevel { get; set; } = new byte[] {0xff, 0x09, 0x00, 0x00};

        /// <summary>
        /// Static initializers run in textual order, so the templates above exist before these
        /// tables take their references. Assigning a new array to a template property later leaves
        /// the tables holding the original array.
        /// </summary>
        public static byte[][] RecvCommands { get; } = new byte[][] {
                                                             InstructionHeader,
                                                             ConnectAsk, TransferImage, Version, ProgressX, ProgressY, EraseDone, CarverDone, LowPowerSleep, OverTimeSleep, Debug,  BatteryLevel, RecvFireRank
                                                        };

        /// <summary>
        /// Position in this table equals the SendCommandName value.
        /// </summary>
        public static byte[][] SendCommands { get; } = new byte[][] {
                                                        InstructionHeader,
                                                        ConnectReq, StartCarver, PauseCarver, RestartCarver, LocateToCenter, LocateToRect,
                                                        MoveUp, MoveDown, MoveLeft, MoveRight, ProgressForward, ProgressBackward, ReverseX, ReverseY, SendFireRank,PowerRestart,PowerOff
                                                        };
    }

    /// <summary>
    /// Most methods return silently when no image exists. Width, Height, MakeTransparent, ToByte
    /// and GrayConvert have no such guard and need one.
    /// </summary>
    public class LaserImage
    {
        private Bitmap _Image;

        public LaserImage()
        {
            _Image = null;
        }
        public LaserImage(Bitmap srcImage)
        {
            _Image = (Bitmap)srcImage.Clone();
        }
        public LaserImage(Size ImageSize)
        {
            _Image = new Bitmap(ImageSize.Width, ImageSize.Height);
        }

        public bool IsEmpty { get { return _Image == null; } }
        public int Width
        {
            get { return _Image.Width; }
        }
        public int Height
        {
            get { return _Image.Height; }
        }
        public Bitmap Image { get { return _Image; } }

        public void Create(Size ImageSize)
        {
            _Image = new Bitmap(ImageSize.Width, ImageSize.Height);
        }

        public void Create(Bitmap srcImage)
        {
            _Image = (Bitmap)srcImage.Clone();
        }

        public void Create(Image srcImage)
        {
            _Image = new Bitmap(srcImage);
        }

        /// <summary>
        /// Graphics.FromImage rejects indexed pixel formats, so an 8bpp or 1bpp image is first
        /// turned into 24bpp RGB before the whole surface is filled.
        /// </summary>
        public void ToClear(Color color)
        {
            if (_Image == null) return;

            if (_Image.PixelFormat != System.Drawing.Imaging.PixelFormat.Format24bppRgb) 
                ToPixelFormat(System.Drawing.Imaging.PixelFormat.Format24bppRgb);

            Graphics g = Graphics.FromImage(_Image);
            g.Clear(color);
            g.Dispose();
        }

        /// <summary>
        /// For 8bpp indexed, To8bppImage is used so the data holds luminance under a gray-ramp
        /// palette. Every other format comes from Bitmap.Clone over the full rectangle.
        /// </summary>
        public void ToPixelFormat(System.Drawing.Imaging.PixelFormat Format)
        {
            if ((_Image == null)||(_Image.PixelFormat == Format)) return;

            if (Format == System.Drawing.Imaging.PixelFormat.Format8bppIndexed)
            {
                To8bppImage();
                return;
            }

            _Image = _Image.Clone(new Rectangle(0, 0, _Image.Width, _Image.Height), Format); 
        }

        /// <summary>
        /// Keeps 24bpp but grays each pixel by drawing the image over itself through a ColorMatrix.
        /// GDI+ multiplies the row vector (R,G,B,A,1) by the matrix, so the R, G and B outputs each
        /// receive 0.299R + 0.587G + 0.114B, and alpha passes through. Pure red becomes about
        /// (76,76,76).
        /// </summary>
        public void ToGray()
        {
            if (_Image == null) return;

            if (_Image.PixelFormat != System.Drawing.Imaging.PixelFormat.Format24bppRgb) 
                ToPixelFormat(System.Drawing.Imaging.PixelFormat.Format24bppRgb);

            //R*0.299+G*0.587+B*0.114
            float[][] ptsArray =
            {
                new float[] {0.299f, 0.299f,  0.299f, 0, 0},
                new float[] {0.587f, 0.587f,  0.587f, 0, 0},
                new float[] {0.114f,  0.114f,  0.114f, 0, 0},
                new float[] {0,  0,  0,  1, 0},
                new float[] {0,  0,  0,  0, 1}
            };
            System.Drawing.Imaging.ColorMatrix csMatrix = new System.Drawing.Imaging.ColorMatrix(ptsArray);
            Graphics graph = Graphics.FromImage(_Image);
            System.Drawing.Imaging.ImageAttributes attr = new System.Drawing.Imaging.ImageAttributes();
            attr.SetColorMatrix(csMatrix);
            graph.DrawImage(_Image, new Rectangle(0, 0, _Image.Width, _Image.Height), 0, 0, _Image.Width, _Image.Height, GraphicsUnit.Pixel, attr);
            graph.Dispose();
            attr.Dispose();
        }
		
        /// <summary>
        /// Binarises the 8bpp gray data with Otsu's threshold: values above it become 255 and the
        /// rest become 0. Under To8bppImage's palette these are white and black. A threshold of 0
        /// or 255 leaves the data unchanged; an image holding only 0 and 255 yields 0.
        /// </summary>
        public void ToBW()
        {
            if (_Image == null) return;

            if (_Image.PixelFormat != System.Drawing.Imaging.PixelFormat.Format8bppIndexed) 
                ToPixelFormat(System.Drawing.Imaging.PixelFormat.Format8bppIndexed);

            BitmapData bitmapData1 = _Image.LockBits(new Rectangle(0, 0, _Image.Width, _Image.Height), ImageLockMode.ReadWrite, System.Drawing.Imaging
.PixelFormat.Format8bppIndexed);

            IntPtr ptr = bitmapData1.Scan0;
            // Length includes stride padding; the histogram skips the padding bytes at the end of
            // each row.
            int length = bitmapData1.Stride * bitmapData1.Height;
            byte[] rgbValues1 = new byte[length];
            Marshal.Copy(ptr, rgbValues1, 0, length);

            int[] HistGram = new int[256];

            for (int Y = 0; Y < HistGram.Length; Y++)
                HistGram[Y] = 0;

            for (int Y = 0; Y < length; Y++)
                if (Y % bitmapData1.Stride < _Image.Width) HistGram[rgbValues1[Y]]++;

            byte thresholdValue = (byte)GetOSTUThreshold(HistGram);
            // A value equal to the threshold goes to 0. With 10 pixels at 50 and 10 at 200 the
            // threshold is 50, so 50 becomes 0 and 200 becomes 255.
            if (thresholdValue > 0 && thresholdValue < 255)
            {
                for (int Y = 0; Y < length; Y++)
                {
                    rgbValues1[Y] = (byte)(rgbValues1[Y] > thresholdValue ? 255 : 0);
                }
                    
            }
            // The array is only a copy, so the result reaches the bitmap through this copy back,
            // before UnlockBits.
            Marshal.Copy(rgbValues1, 0, ptr, length);
            _Image.UnlockBits(bitmapData1);
        }

        /// <summary>
        /// Acts on the current bitmap directly and has no null guard.
        /// </summary>
        public void MakeTransparent()
        {
            _Image.MakeTransparent();
        }

        /// <summary>
        /// Dithers the 8bpp gray data to 0 and 255 by error diffusion. Rows are scanned top to
        /// bottom and left to right, so error only reaches pixels not yet visited. The first pass
        /// fixes Min, Max and their midpoint. The second pass compares each pixel, already shifted
        /// by earlier error, against that midpoint.
        /// </summary>
        public void ToTremble()
        {
            if (_Image == null) return;

            if (_Image.PixelFormat != System.Drawing.Imaging.PixelFormat.Format8bppIndexed) 
                ToPixelFormat(System.Drawing.Imaging.PixelFormat.Format8bppIndexed);

            BitmapData bitmapData1 = _Image.LockBits(new Rectangle(0, 0, _Image.Width, _Image.Height), ImageLockMode.ReadWrite, System.Drawing.Imaging.PixelFormat.Format8bppIndexed);

            IntPtr ptr = bitmapData1.Scan0;
            int length = bitmapData1.Stride * bitmapData1.Height;
            byte[] rgbValues1 = new byte[length];
            Marshal.Copy(ptr, rgbValues1, 0, length);
            int index = 0;
            int Min = 255;
            int Max = 0;
            int Avg = 0;
            int Err = 0;
            int temp;

            int X, Y;
            for (Y = 0; Y < _Image.Height; Y++)
            {
                for (X = 0; X < _Image.Width; X++)
                {
                    // Indexed by stride like the second pass, so row padding is never read.
                    index = Y * bitmapData1.Stride + X;
                    if (rgbValues1[index] < Min)
                        Min = rgbValues1[index];
                    if (rgbValues1[index] > Max)
                        Max = rgbValues1[index];
                }
            }

            // Integer midpoint: with Min 20 and Max 200 it is 110.
            Avg = (Min + Max) / 2;

            Err = 0;
            temp = 0;

            for (Y = 0; Y < _Image.Height; Y++)
            {
                for (X = 0; X < _Image.Width; X++)
                {
                    index = Y * bitmapData1.Stride + X;
                    // Values above 230 become white and pass no error to their neighbours.
                    if (rgbValues1[index] > 230)
                    {
                        Err = 0;
                        rgbValues1[index] = 255;
                    }
                    else if (rgbValues1[index] > Avg)
                    {
                        // Error is measured against the original Max and Min rather than 255 and
                        // 0. With Min 20 and Max 200, a pixel at 150 becomes white with Err -50.
                        Err = rgbValues1[index] - Max;
                        rgbValues1[index] = 255;
                    }
                    else
                    {
                        Err = rgbValues1[index] - Min;
                        rgbValues1[index] = 0;
                    }

                    // A row's last pixel has no right-neighbour, so its error there is dropped.
                    if (X + 1 < _Image.Width)
                    {
                        // Weights are 3/8 right, 3/8 below and 2/8 below-right, and C# integer
                        // division truncates toward zero. Err -50 adds -18 here and below, and -12
                        // diagonally. Sums are clamped to 0..255 before being stored.
                        temp = rgbValues1[index + 1] + Err * 3 / 8;
                        if (temp > 255)
                            rgbValues1[index + 1] = 255;
                        else if (temp < 0)
                            rgbValues1[index + 1] = 0;
                        else
                            rgbValues1[index + 1] = (byte)temp;
                    }

                    // Only the last row fails this test, so the bottom row passes no error down.
                    if (index + bitmapData1.Stride < length)
                    {
                        temp = rgbValues1[index + bitmapData1.Stride] + Err * 3 / 8;
                        if (temp > 255)
                            rgbValues1[index + bitmapData1.Stride] = 255;
                        else if (temp < 0)
                            rgbValues1[index + bitmapData1.Stride] = 0;
                        else
                            rgbValues1[index + bitmapData1.Stride] = (byte)temp;
                    }

                    // The diagonal needs both a right neighbour and a next row.
                    if ((X + 1 < _Image.Width) && (index + bitmapData1.Stride + 1 < length))
                    {
                        temp = rgbValues1[index + bitmapData1.Stride + 1] + Err * 2 / 8;
                        if (temp > 255)
                            rgbValues1[index + bitmapData1.Stride + 1] = 255;
                        else if (temp < 0)
                            rgbValues1[index + bitmapData1.Stride + 1] = 0;
                        else
                            rgbValues1[index + bitmapData1.Stride + 1] = (byte)temp;
                    }

                }
            }
            Marshal.Copy(rgbValues1, 0, ptr, length);
            _Image.UnlockBits(bitmapData1);
        }

        /// <summary>
        /// Stretches to exactly size without keeping aspect ratio. The old bitmap is cloned as the
        /// draw source because Create replaces _Image. Clearing to white also converts the new
        /// canvas to 24bpp so Graphics.FromImage accepts it, and transparent parts of the source
        /// land on white.
        /// </summary>
        public void ToSize(Size size)
        {
            if (_Image == null) return;

            Bitmap srcImage = (Bitmap)_Image.Clone();

            Create(size);
            ToClear(Color.White);
            Graphics graph = Graphics.FromImage(_Image);
            graph.DrawImage(srcImage,
                new Rectangle(new Point(0, 0), size),
                new Rectangle(new Point(0, 0), srcImage.Size),
                GraphicsUnit.Pixel);
            graph.Dispose();
            srcImage.Dispose();

            ToPixelFormat(System.Drawing.Imaging.PixelFormat.Format24bppRgb);
        }
        
        /// <summary>
        /// Shrinks so the longer side is at most MaxBorder and the shorter side keeps the ratio,
        /// truncated. For example, 800x600 at 400 gives 400x300, and 1000x333 gives 400x133.
        /// Smaller images keep their size but still pass through ToSize, which flattens them onto
        /// white 24bpp.
        /// </summary>
        public void ToEqualSmall(int MaxBorder)
        {
            if (_Image == null) return;

            Size targetSize;
            if (_Image.Width > MaxBorder || _Image.Height > MaxBorder)
            {
                if (_Image.Width > _Image.Height)
                    targetSize = new Size(MaxBorder, (MaxBorder * _Image.Height / _Image.Width));
                else if (_Image.Width < _Image.Height)
                    targetSize = new Size((MaxBorder * _Image.Width / _Image.Height), MaxBorder);
                else targetSize = new Size(MaxBorder, MaxBorder);
            }
            else targetSize = _Image.Size;
            ToSize(targetSize);
        }

        /// <summary>
        /// Unlike ToClear and DrawString, this does no conversion first, so the current image must
        /// not be indexed for Graphics.FromImage.
        /// </summary>
        public void ToPosition(Bitmap srcImage, Point position)
        {
            if (_Image == null) return;

            Graphics graph = Graphics.FromImage(_Image);
            graph.DrawImage(srcImage, position);
            graph.Dispose();
        }

        public void ToCenter(Bitmap srcImage)
        {
            if (_Image == null) return;
            // Offsets are integer halves of the size difference: a 100x50 source on 400x300 lands
            // at (150,125). A source larger than the image gets a negative offset and is cropped
            // on both sides.
            ToPosition(srcImage, new Point((_Image.Width - srcImage.Width) / 2, (_Image.Height - srcImage.Height) / 2));
        }

        /// <summary>
        /// Packs the 8bpp data into a new 1bpp bitmap in which only a value of exactly 255 sets a
        /// bit. ToTremble, and ToBW when it applies a threshold, leave only 0 and 255, so their
        /// result is packed as is.
        /// </summary>
        public void To1bppImage()
        {
            if (_Image == null) return;

            if (_Image.PixelFormat != System.Drawing.Imaging.PixelFormat.Format8bppIndexed) 
                ToPixelFormat(System.Drawing.Imaging.PixelFormat.Format8bppIndexed);

            BitmapData bmpData1 = _Image.LockBits(new Rectangle(0, 0, _Image.Width, _Image.Height), ImageLockMode.ReadOnly, System.Drawing.Imaging.PixelFormat.Format8bppIndexed);
            IntPtr ptr = bmpData1.Scan0;
            int length = bmpData1.Stride * bmpData1.Height;
            byte[] rgbValues1 = new byte[length];
            Marshal.Copy(ptr, rgbValues1, 0, length);

            Bitmap img = new Bitmap(_Image.Width, _Image.Height, System.Drawing.Imaging.PixelFormat.Format1bppIndexed);

            BitmapData bmpData2 = img.LockBits(new Rectangle(0, 0, img.Width, img.Height), ImageLockMode.WriteOnly, System.Drawing.Imaging.PixelFormat.Format1bppIndexed);
            IntPtr ptr2 = bmpData2.Scan0;
            int length2 = bmpData2.Stride * bmpData2.Height;
            byte[] rgbValues2 = new byte[length2];

            for (int i = 0; i < _Image.Height; i++)
                for (int j = 0; j < _Image.Width; j++)
                {
                    // Bits run most-significant first within each byte: column 10 goes to byte 1
                    // of its row with mask 0x20.
                    if (rgbValues1[i * bmpData1.Stride + j] == 255)
                        rgbValues2[i * bmpData2.Stride + j / 8] |= (byte)(0x80 >> (j % 8));
                }
            Marshal.Copy(rgbValues2, 0, ptr2, length2);
            _Image.UnlockBits(bmpData1);
            img.UnlockBits(bmpData2);

            _Image = (Bitmap)img.Clone();
            img.Dispose();
        }

        /// <summary>
        /// Produces 8bpp luminance from 24bpp data, then installs a 256-entry gray ramp, so each
        /// pixel index equals its gray level.
        /// </summary>
        public void To8bppImage()
        {
            if (_Image == null) return;

            if (_Image.PixelFormat != System.Drawing.Imaging.PixelFormat.Format24bppRgb) 
                ToPixelFormat(System.Drawing.Imaging.PixelFormat.Format24bppRgb);

            BitmapData bmpData1 = _Image.LockBits(new Rectangle(0, 0, _Image.Width, _Image.Height), ImageLockMode.ReadOnly, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
            IntPtr ptr = bmpData1.Scan0;
            int length = bmpData1.Stride * bmpData1.Height;
            byte[] rgbValues1 = new byte[length];
            Marshal.Copy(ptr, rgbValues1, 0, length);

            Bitmap img = new Bitmap(_Image.Width, _Image.Height, System.Drawing.Imaging.PixelFormat.Format8bppIndexed);

            BitmapData bmpData2 = img.LockBits(new Rectangle(0, 0, img.Width, img.Height), ImageLockMode.WriteOnly, System.Drawing.Imaging.PixelFormat.Format8bppIndexed);
            IntPtr ptr2 = bmpData2.Scan0;
            int length2 = bmpData2.Stride * bmpData2.Height;
            byte[] rgbValues2 = new byte[length2];

            int location2 = 0;
            int location1 = 0;
            for (int i = 0; i < _Image.Height; i++)
                for (int j = 0; j < _Image.Width; j++)
                { 
                    // Source offsets step three bytes per pixel and destination offsets one, each
                    // row starting at its own stride. The weights sum to 1, so white gives 255.5
                    // and still casts to 255, while pure red gives 76.
                    location1 = i * bmpData1.Stride + j * 3;
                    location2 = i * bmpData2.Stride + j;
                    // GDI+ stores 24bpp as B,G,R, so blue takes 0.114 and red 0.299; the +0.5
                    // rounds to nearest.
                    rgbValues2[location2] = (byte)(rgbValues1[location1] * 0.114 + rgbValues1[location1 + 1] * 0.587 + rgbValues1[location1 + 2] * 0.299 + 0.5);
                }
            Marshal.Copy(rgbValues2, 0, ptr2, length2);

            _Image.UnlockBits(bmpData1);
            img.UnlockBits(bmpData2);

            // Palette returns a copy, so the edited palette must be assigned back. ToBW, ToTremble
            // and GrayConvert rely on entry i being gray (i,i,i).
            ColorPalette bw256Palette = img.Palette;
            for (int i = 0; i < bw256Palette.Entries.Length; i++)
            {
                bw256Palette.Entries[i] = Color.FromArgb(i, i, i);
            }
            img.Palette = bw256Palette;

            _Image = (Bitmap)img.Clone();
            img.Dispose();
        }

        /// <summary>
        /// Converts to 24bpp so Graphics.FromImage accepts the image, then writes black text with
        /// its top-left at position.
        /// </summary>
        public void DrawString(string str, Font font, Point position)
        {
            if (_Image == null) return;

            if (_Image.PixelFormat != System.Drawing.Imaging.PixelFormat.Format24bppRgb) 
                ToPixelFormat(System.Drawing.Imaging.PixelFormat.Format24bppRgb);

            Graphics graph = Graphics.FromImage(_Image);
            graph.DrawString(str, font, Brushes.Black, position);
            graph.Dispose();
        }

        /// <summary>
        /// Returns the bytes of the image encoded as a BMP file. There is no null guard, so an
        /// image must exist.
        /// </summary>
        public byte[] ToByte()
        {
            MemoryStream bmpStream = new MemoryStream();
            _Image.Save(bmpStream, ImageFormat.Bmp);
            byte[] data = new byte[bmpStream.Length];
            // Save leaves the stream position at the end, so it is rewound before reading.
            bmpStream.Position = 0;
            bmpStream.Read(data, 0, data.Length);
            bmpStream.Close();
            return data;
        }

        /// <summary>
        /// Inverts the 8bpp data, turning v into 255 - v (30 becomes 225), across the whole buffer
        /// including row padding. It then returns to 24bpp through the palette; with To8bppImage's
        /// gray ramp the result is a negative. There is no null guard.
        /// </summary>
        public void GrayConvert()
        {
            if (_Image.PixelFormat != System.Drawing.Imaging.PixelFormat.Format8bppIndexed)
                ToPixelFormat(System.Drawing.Imaging.PixelFormat.Format8bppIndexed);

            BitmapData bitmapData1 = _Image.LockBits(new Rectangle(0, 0, _Image.Width, _Image.Height), ImageLockMode.ReadWrite, System.Drawing.Imaging
.PixelFormat.Format8bppIndexed);

            IntPtr ptr = bitmapData1.Scan0;
            int length = bitmapData1.Stride * bitmapData1.Height;
            byte[] rgbValues1 = new byte[length];
            Marshal.Copy(ptr, rgbValues1, 0, length);

            for (int Y = 0; Y < length; Y++)
            {
                rgbValues1[Y] = (byte)(0xFF - rgbValues1[Y]);
            }

            Marshal.Copy(rgbValues1, 0, ptr, length);
            _Image.UnlockBits(bitmapData1);
            ToPixelFormat(System.Drawing.Imaging.PixelFormat.Format24bppRgb);
        }

        /// <summary>
        /// Otsu's method: for each split Y from the lowest to just below the highest occupied
        /// level, it computes the between-class variance W1 * W * (Mean1 - Mean)^2 and keeps the
        /// best Y. A single occupied level returns that level, and two adjacent levels return the
        /// lower. Because Min and Max are occupied, N1 and N are never zero inside the loop.
        /// </summary>
        private int GetOSTUThreshold(int[] HistGram)
        {
            int Y, LevelSum;
            int Sum, N, N1;
            int Sum1 = 0;
            int Min, Max;
            int Threshold = 0;

            double MaxVariance, Variance;
            double W, Mean, Mean1;
            double W1;

            Min = 0;
            for (Min = 0; Min < 256 && HistGram[Min] == 0; Min++) ;
            Max = 255;
            for (Max = 255; Max > Min && HistGram[Max] == 0; Max--) ;
            if (Max == Min)
                return Max;
            if (Min + 1 == Max)
                return Min;

            for (Y = Min, Sum = 0; Y <= Max; Y++)
            {
                Sum += HistGram[Y];
            }

            // With Sum as the pixel count and LevelSum as the level-weighted total, the mean above
            // Y is (LevelSum - Sum1) / N without a second pass.
            for (Y = Min, LevelSum = 0; Y <= Max; Y++)
            {
                LevelSum += HistGram[Y] * Y;
            }
            MaxVariance = -1;
            for (Y = Min, N1 = 0; Y < Max; Y++)
            {
                N1 += HistGram[Y];
                N = Sum - N1;

                // W1 and W are the fractions of pixels at or below Y and above Y.
                W1 = (double)N1 / (double)Sum;
                W = (double)N / (double)Sum;

                Sum1 += HistGram[Y] * Y;
                Mean1 = (double)Sum1 / (double)N1;
                Mean = (double)(LevelSum - Sum1) / (double)N;

                Variance = W1 * W * (Mean1 - Mean) * (Mean1 - Mean);

                // Strict greater-than keeps the first of equal variances. With 10 pixels at 50 and
                // 10 at 200, every Y from 50 to 199 gives the same variance, and 50 is returned.
                if (Variance > MaxVariance)
                {
                    MaxVariance = Variance;
                    Threshold = Y;
                }
            }
            return Threshold;
        }
    }
}

/*
 * Holds the settings for a 3D chart drawn on a Panel: axis limits, tick spacing, fonts and colors
 * for ticks, title and labels, view angles, grid flags, line styles and a color-bar flag. All are
 * plain auto-properties with no validation, so readers such as ChartFunctions.DataFill use XTick
 * and YTick directly as grid steps.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace BusinessLogicLayer
{
    public class ChartStyle
    {
        /// <summary>
        /// Target panel for the 3D drawing; the constructor does not set it, so it is null until
        /// assigned.
        /// </summary>
        public Panel Panel3D
        {
            get;
            set;
        }
        //define the chart axis limits
        public float XMin
        {
            get;
            set;
        }
        public float XMax
        {
            get;
            set;
        }
        public float YMin
        {
            get;
            set;
        }
        public float YMax
        {
            get;
            set;
        }
        public float ZMin
        {
            get;
            set;
        }
        public float ZMax
        {
            get;
            set;
        }
        //define tick spacing
        public float XTick
        {
            get;
            set;
        }
        /// <summary>
        /// DataFill uses XTick and YTick as the step between neighboring grid points, so a value of
        /// 0 puts every point on the axis minimum.
        /// </summary>
        public float YTick
        {
            get;
            set;
        }
        public float ZTick
        {
            get;
            set;
        }
        //define tick format
        public Font TickFont
        {
            get;
            set;
        }
        public Color TickColor
        {
            get;
            set;
        }
        //define chart title
        public String Title
        {
            get;
            set;
        }
        public Font TitleFont
        {
            get;
            set;
        }
        public Color TitleColor
        {
            get;
            set;
        }
        //define X, Y, Z axis labels
        public String XLabel
        {
            get;
            set;
        }
        public String YLabel
        {
            get;
            set;
        }
        public String ZLabel
        {
            get;
            set;
        }
        public Font LabelFont
        {
            get;
            set;
        }
        public Color LabelColor
        {
            get;
            set;
        }
        //define 3D view
        public float Elevation
        {
            get;
            set;
        }
        /// <summary>
        /// Elevation and Azimuth are stored as given; nothing in this class limits or converts
        /// these angles.
        /// </summary>
        public float Azimuth
        {
            get;
            set;
        }
        //define grid options
        public bool IsXGrid
        {
            get;
            set;
        }
        public bool IsYGrid
        {
            get;
            set;
        }
        public bool IsZGrid
        {
            get;
            set;
        }
        public LineStyle GridStyle
        {
            get;
            set;
        }
        public LineStyle AxisStyle
        {
            get;
            set;
        }
        public bool IsColorBar
        {
            get;
            set;
        }
        //constructor
        public ChartStyle()
        {
            //default tick format
            TickFont = new Font("Arial", 8,FontStyle.Regular );
            // Only fonts, colors, line styles and the color-bar flag get defaults here; axis
            // limits, ticks and view angles stay 0, and Title and the axis labels stay null until
            // set.
            TickColor = Color.Black;
            //default title
            TitleFont = new Font("Arial",8 , FontStyle.Regular);
            TitleColor = Color.Red;
            //default axes labels
            LabelFont = new Font("Arial", 10, FontStyle.Regular);
            LabelColor = Color.Black;
            //default grid options
            GridStyle = new LineStyle();
            AxisStyle = new LineStyle();
            //default color bar option
            IsColorBar = false;
        }
    }
}

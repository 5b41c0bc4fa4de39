/*
 * Draws a thick raised frame around each of a set of buttons on the mdipos form, with one Paint
 * handler per button. Every handler makes the same single ControlPaint.DrawBorder call. It passes
 * its button's own ClientRectangle, the ControlDarkDark system colour, a width of 4 pixels and the
 * Outset style for all four sides. The handlers keep no state and share only these literal values,
 * so they can run in any order and as often as the form repaints. Each draws on the Graphics that
 * its event supplies, which belongs to the paint cycle and is not disposed here.
 */
using System.Drawing;
using System.Net.Http;
using System.Net.NetworkInformation;
using System.Windows.Forms;

namespace Restaurant
{
    public partial class mdipos : Form
    {
        /// <summary>
        /// Runs on every repaint of btnbilldiscount, after the button has drawn its own face and
        /// text, so the frame lands on top of them.
        /// </summary>
        private void btnbilldiscount_Paint(object sender, PaintEventArgs e)
        {
            // ClientRectangle starts at 0,0 in the button's own coordinates, which e.Graphics also
            // uses, so no offset is needed; for a 120 by 40 button the 4-pixel bands leave a 112
            // by 32 interior untouched.
            ControlPaint.DrawBorder(e.Graphics, btnbilldiscount.ClientRectangle, SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset, SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset, SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset, SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset);
        }

        /// <summary>
        /// Reads btntaxtemplate directly and ignores sender, so attaching this handler to another
        /// button would still draw with btntaxtemplate's rectangle.
        /// </summary>
        private void btntaxtemplate_Paint(object sender, PaintEventArgs e)
        {
            // Colour, width and style are given separately for the left, top, right and bottom
            // sides; all four match here, which gives an even frame.
            ControlPaint.DrawBorder(e.Graphics, btntaxtemplate.ClientRectangle, SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset, SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset, SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset, SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset);
        }

        /// <summary>
        /// Same frame as the other handlers; the look stays consistent only while every handler
        /// passes identical values.
        /// </summary>
        private void btncitycountry_Paint(object sender, PaintEventArgs e)
        {
            // Outset shades the bands with lighter and darker tones derived from the given colour,
            // so the button appears raised rather than flat.
            ControlPaint.DrawBorder(e.Graphics, btncitycountry.ClientRectangle, SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset, SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset, SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset, SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset);
        }

        /// <summary>
        /// Has no branches, so every repaint of btnguest draws the frame the same way regardless of
        /// the button's state.
        /// </summary>
        private void btnguest_Paint(object sender, PaintEventArgs e)
        {
            // ControlDarkDark is a system colour, so the frame follows the Windows colour scheme
            // rather than a fixed RGB value.
            ControlPaint.DrawBorder(e.Graphics, btnguest.ClientRectangle, SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset, SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset, SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset, SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset);
        }

        /// <summary>
        /// e.Graphics may be clipped to just the invalidated part of btnunit, so a partial repaint
        /// redraws only the part of the frame inside that region.
        /// </summary>
        private void btnunit_Paint(object sender, PaintEventArgs e)
        {
            // The width of 4 applies per side, so the interior loses 8 pixels in each direction; a
            // 30-pixel-high button keeps 22 pixels of face.
            ControlPaint.DrawBorder(e.Graphics, btnunit.ClientRectangle, SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset, SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset, SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset, SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset);
        }

        /// <summary>
        /// Repaints such as a text change or an Invalidate call raise this event again, so the
        /// frame is restored each time the face is redrawn.
        /// </summary>
        private void btnnc_Paint(object sender, PaintEventArgs e)
        {
            // Any text or image closer than 4 pixels to an edge of btnnc is painted over by the
            // bands.
            ControlPaint.DrawBorder(e.Graphics, btnnc.ClientRectangle, SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset, SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset, SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset, SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset);
        }

        /// <summary>
        /// Runs on the UI thread during each redraw of btnkotbill, so anything added here should
        /// stay as quick as this single call.
        /// </summary>
        private void btnkotbill_Paint(object sender, PaintEventArgs e)
        {
            // The rectangle is read at paint time, so after a resize the frame follows the
            // button's current size on its next repaint.
            ControlPaint.DrawBorder(e.Graphics, btnkotbill.ClientRectangle, SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset, SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset, SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset, SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset);
        }

        /// <summary>
        /// Gives btncardcategory the same frame as the rest of the set.
        /// </summary>
        private void btncardcategory_Paint(object sender, PaintEventArgs e)
        {
            // A button 8 pixels or less in width or height has no interior left, because the
            // opposite bands meet.
            ControlPaint.DrawBorder(e.Graphics, btncardcategory.ClientRectangle, SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset, SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset, SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset, SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset);
        }

        /// <summary>
        /// Like its siblings, this handler uses the named field btnexpense instead of casting
        /// sender.
        /// </summary>
        private void btnexpense_Paint(object sender, PaintEventArgs e)
        {
            // Changing the border width or colour here alone would make btnexpense look different
            // from the other buttons.
            ControlPaint.DrawBorder(e.Graphics, btnexpense.ClientRectangle, SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset, SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset, SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset, SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset);
        }

        /// <summary>
        /// Draws the 4-pixel raised frame for btnitemdiscount.
        /// </summary>
        private void btnitemdiscount_Paint(object sender, PaintEventArgs e)
        {
            // For a 100 by 50 button the bands cover 4 pixels at each edge, leaving a 92 by 42
            // area where the button's own drawing shows.
            ControlPaint.DrawBorder(e.Graphics, btnitemdiscount.ClientRectangle, SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset, SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset, SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset, SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset);
        }

        /// <summary>
        /// Called by the paint cycle and not by other code in this class, so its only output is
        /// pixels on btnchangeshift.
        /// </summary>
        private void btnchangeshift_Paint(object sender, PaintEventArgs e)
        {
            // Passing ButtonBorderStyle.Outset for all four sides keeps the light and dark shading
            // consistent around the edges.
            ControlPaint.DrawBorder(e.Graphics, btnchangeshift.ClientRectangle, SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset, SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset, SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset, SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset);
        }

        /// <summary>
        /// Same single border call as the handlers above, applied to btnchangedate.
        /// </summary>
        private void btnchangedate_Paint(object sender, PaintEventArgs e)
        {
            // The Graphics comes from the event and is only borrowed, so it is used once and not
            // stored.
            ControlPaint.DrawBorder(e.Graphics, btnchangedate.ClientRectangle, SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset, SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset, SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset, SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset);
        }

        /// <summary>
        /// Frames btnitemsearch; because the handler is stateless, repeated paints give identical
        /// results.
        /// </summary>
        private void btnitemsearch_Paint(object sender, PaintEventArgs e)
        {
            // The four side arguments are listed in the order left, top, right, bottom, which
            // matters only if one side is ever changed.
            ControlPaint.DrawBorder(e.Graphics, btnitemsearch.ClientRectangle, SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset, SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset, SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset, SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset);
        }

        /// <summary>
        /// Uses btntabeview exactly as the field is named.
        /// </summary>
        private void btntabeview_Paint(object sender, PaintEventArgs e)
        {
            // The frame lies entirely inside the client area, so it never draws outside the
            // button's bounds.
            ControlPaint.DrawBorder(e.Graphics, btntabeview.ClientRectangle, SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset, SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset, SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset, SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset);
        }

        /// <summary>
        /// Redraws the raised frame of btnsaleview each time it is painted.
        /// </summary>
        private void btnsaleview_Paint(object sender, PaintEventArgs e)
        {
            // With identical values on every side, swapping side arguments would change nothing
            // visible.
            ControlPaint.DrawBorder(e.Graphics, btnsaleview.ClientRectangle, SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset, SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset, SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset, SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset);
        }

        /// <summary>
        /// One of the report and action buttons that share this frame; it holds no logic beyond
        /// drawing.
        /// </summary>
        private void btnkotreprint_Paint(object sender, PaintEventArgs e)
        {
            // Draws btnkotreprint's border over its already painted face.
            ControlPaint.DrawBorder(e.Graphics, btnkotreprint.ClientRectangle, SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset, SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset, SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset, SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset);
        }

        /// <summary>
        /// Draws the frame for btnbillreprint with the same literals.
        /// </summary>
        private void btnbillreprint_Paint(object sender, PaintEventArgs e)
        {
            // A new button meant to match this set needs its own handler with this same call
            // naming that button.
            ControlPaint.DrawBorder(e.Graphics, btnbillreprint.ClientRectangle, SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset, SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset, SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset, SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset);
        }

        /// <summary>
        /// Raised frame for btnsalereport.
        /// </summary>
        private void btnsalereport_Paint(object sender, PaintEventArgs e)
        {
            // The shaded bands are computed from ControlDarkDark each time, so a scheme change
            // shows on the next repaint.
            ControlPaint.DrawBorder(e.Graphics, btnsalereport.ClientRectangle, SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset, SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset, SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset, SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset);
        }

        /// <summary>
        /// Frames btnpaymentcoll; sender and other event data besides Graphics are not used.
        /// </summary>
        private void btnpaymentcoll_Paint(object sender, PaintEventArgs e)
        {
            // Covers the outer 4 pixels of btnpaymentcoll on every side.
            ControlPaint.DrawBorder(e.Graphics, btnpaymentcoll.ClientRectangle, SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset, SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset, SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset, SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset);
        }

        /// <summary>
        /// Raised frame for btntaxreport, drawn after the button's own painting.
        /// </summary>
        private void btntaxreport_Paint(object sender, PaintEventArgs e)
        {
            // Identical to the call for btnsalereport except for the control whose rectangle is
            // used.
            ControlPaint.DrawBorder(e.Graphics, btntaxreport.ClientRectangle, SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset, SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset, SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset, SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset);
        }

        /// <summary>
        /// Frames btnsalesummary.
        /// </summary>
        private void btnsalesummary_Paint(object sender, PaintEventArgs e)
        {
            // The rectangle comes from btnsalesummary itself, so its size decides where the bands
            // fall.
            ControlPaint.DrawBorder(e.Graphics, btnsalesummary.ClientRectangle, SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset, SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset, SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset, SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset);
        }

        /// <summary>
        /// Raised frame for btncashiersale.
        /// </summary>
        private void btncashiersale_Paint(object sender, PaintEventArgs e)
        {
            // Same drawing as the sibling handlers.
            ControlPaint.DrawBorder(e.Graphics, btncashiersale.ClientRectangle, SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset, SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset, SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset, SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset);
        }

        /// <summary>
        /// Frames btnstewardwisesale with the shared style.
        /// </summary>
        private void btnstewardwisesale_Paint(object sender, PaintEventArgs e)
        {
            // Four 4-pixel Outset sides in ControlDarkDark.
            ControlPaint.DrawBorder(e.Graphics, btnstewardwisesale.ClientRectangle, SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset, SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset, SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset, SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset);
        }

        /// <summary>
        /// Raised frame for btnitemsale.
        /// </summary>
        private void btnitemsale_Paint(object sender, PaintEventArgs e)
        {
            ControlPaint.DrawBorder(e.Graphics, btnitemsale.ClientRectangle, SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset, SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset, SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset, SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset);
        }

        /// <summary>
        /// Raised frame for btnitemstatics, using the field name as it stands.
        /// </summary>
        private void btnitemstatics_Paint(object sender, PaintEventArgs e)
        {
            ControlPaint.DrawBorder(e.Graphics, btnitemstatics.ClientRectangle, SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset, SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset, SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset, SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset);
        }

        /// <summary>
        /// Frames btnitemwisetax.
        /// </summary>
        private void btnitemwisetax_Paint(object sender, PaintEventArgs e)
        {
            ControlPaint.DrawBorder(e.Graphics, btnitemwisetax.ClientRectangle, SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset, SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset, SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset, SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset);
        }

        /// <summary>
        /// Frames btnitemprofit.
        /// </summary>
        private void btnitemprofit_Paint(object sender, PaintEventArgs e)
        {
            ControlPaint.DrawBorder(e.Graphics, btnitemprofit.ClientRectangle, SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset, SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset, SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset, SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset);
        }

        /// <summary>
        /// Frames btnitemusage.
        /// </summary>
        private void btnitemusage_Paint(object sender, PaintEventArgs e)
        {
            ControlPaint.DrawBorder(e.Graphics, btnitemusage.ClientRectangle, SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset, SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset, SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset, SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset);
        }

        /// <summary>
        /// Frames btnncreport.
        /// </summary>
        private void btnncreport_Paint(object sender, PaintEventArgs e)
        {
            ControlPaint.DrawBorder(e.Graphics, btnncreport.ClientRectangle, SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset, SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset, SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset, SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset);
        }

        /// <summary>
        /// Frames btnmodificationkot.
        /// </summary>
        private void btnmodificationkot_Paint(object sender, PaintEventArgs e)
        {
            ControlPaint.DrawBorder(e.Graphics, btnmodificationkot.ClientRectangle, SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset, SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset, SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset, SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset);
        }

        /// <summary>
        /// Frames btnvoidkot.
        /// </summary>
        private void btnvoidkot_Paint(object sender, PaintEventArgs e)
        {
            ControlPaint.DrawBorder(e.Graphics, btnvoidkot.ClientRectangle, SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset, SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset, SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset, SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset);
        }

        /// <summary>
        /// Frames btntabletransfer.
        /// </summary>
        private void btntabletransfer_Paint(object sender, PaintEventArgs e)
        {
            ControlPaint.DrawBorder(e.Graphics, btntabletransfer.ClientRectangle, SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset, SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset, SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset, SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset);
        }

        /// <summary>
        /// Frames btnunbilledkot.
        /// </summary>
        private void btnunbilledkot_Paint(object sender, PaintEventArgs e)
        {
            ControlPaint.DrawBorder(e.Graphics, btnunbilledkot.ClientRectangle, SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset, SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset, SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset, SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset);
        }

        /// <summary>
        /// Frames btntablewisekot.
        /// </summary>
        private void btntablewisekot_Paint(object sender, PaintEventArgs e)
        {
            ControlPaint.DrawBorder(e.Graphics, btntablewisekot.ClientRectangle, SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset, SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset, SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset, SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset);
        }

        /// <summary>
        /// Frames btnkotregister.
        /// </summary>
        private void btnkotregister_Paint(object sender, PaintEventArgs e)
        {
            ControlPaint.DrawBorder(e.Graphics, btnkotregister.ClientRectangle, SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset, SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset, SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset, SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset);
        }

        /// <summary>
        /// Frames btnbillchecklist.
        /// </summary>
        private void btnbillchecklist_Paint(object sender, PaintEventArgs e)
        {
            ControlPaint.DrawBorder(e.Graphics, btnbillchecklist.ClientRectangle, SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset, SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset, SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset, SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset);
        }

        /// <summary>
        /// Frames the control named billmodificationreport, which lacks the btn prefix but gets the
        /// same border.
        /// </summary>
        private void billmodificationreport_Paint(object sender, PaintEventArgs e)
        {
            ControlPaint.DrawBorder(e.Graphics, billmodificationreport.ClientRectangle, SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset, SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset, SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset, SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset);
        }

        /// <summary>
        /// Frames btnvoidbill.
        /// </summary>
        private void btnvoidbill_Paint(object sender, PaintEventArgs e)
        {
            ControlPaint.DrawBorder(e.Graphics, btnvoidbill.ClientRectangle, SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset, SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset, SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset, SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset);
        }

        /// <summary>
        /// Frames btndiscountreport.
        /// </summary>
        private void btndiscountreport_Paint(object sender, PaintEventArgs e)
        {
            ControlPaint.DrawBorder(e.Graphics, btndiscountreport.ClientRectangle, SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset, SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset, SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset, SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset);
        }

        /// <summary>
        /// Frames btnpendingbill.
        /// </summary>
        private void btnpendingbill_Paint(object sender, PaintEventArgs e)
        {
            ControlPaint.DrawBorder(e.Graphics, btnpendingbill.ClientRectangle, SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset, SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset, SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset, SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset);
        }

        /// <summary>
        /// Frames btngstreport.
        /// </summary>
        private void btngstreport_Paint(object sender, PaintEventArgs e)
        {
            ControlPaint.DrawBorder(e.Graphics, btngstreport.ClientRectangle, SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset, SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset, SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset, SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset);
        }

        /// <summary>
        /// Frames btnmismatchbill.
        /// </summary>
        private void btnmismatchbill_Paint(object sender, PaintEventArgs e)
        {
            ControlPaint.DrawBorder(e.Graphics, btnmismatchbill.ClientRectangle, SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset, SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset, SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset, SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset);
        }

        /// <summary>
        /// Frames button2, named as it stands, with the same shared border.
        /// </summary>
        private void button2_Paint(object sender, PaintEventArgs e)
        {
            ControlPaint.DrawBorder(e.Graphics, button2.ClientRectangle, SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset, SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset, SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset, SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset);
        }

        /// <summary>
        /// Frames btnguestreport.
        /// </summary>
        private void btnguestreport_Paint(object sender, PaintEventArgs e)
        {
            ControlPaint.DrawBorder(e.Graphics, btnguestreport.ClientRectangle, SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset, SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset, SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset, SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset);
        }

        /// <summary>
        /// Frames btnguestpaymentreceipt, the last button in this set to get the 4-pixel raised
        /// border.
        /// </summary>
        private void btnguestpaymentreceipt_Paint(object sender, PaintEventArgs e)
        {
            ControlPaint.DrawBorder(e.Graphics, btnguestpaymentreceipt.ClientRectangle, SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset, SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset, SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset, SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset);
        }
    }
}

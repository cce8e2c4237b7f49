/*
 * Holds a double pendulum's settings (two angles, two bar lengths, two masses and a visibility
 * flag), and InitPalams restores the same defaults that DPendulum.InitParam uses.
 */
using System.Windows.Forms;
using OpenTK.Graphics.OpenGL;
using GLSharp;


namespace GLSharp_template
{
    public class DPenPalam
    {
        public double theta1 = 150;
        public double theta2 = 0;
        public double l1 = 100;
        public double l2 = 50;
        public double m1 = 30;
        public double m2 = 8;
        public bool visible = true;


        public void InitPalams()
        {
            theta1 = 150;
            theta2 = 0;
            l1 = 100;
            l2 = 50;
            m1 = 30;
            m2 = 8;
            visible = true;
        }
    }
}

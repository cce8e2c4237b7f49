/*
 * Simulates and draws a double pendulum in OpenGL: two bars pinned end to end, both rotating about
 * the Y axis. The step method advances the angles and angular velocities with a four-stage
 * Runge-Kutta scheme, and callers invoke it once per frame. Draw then renders the current angles
 * from display lists compiled in the constructor, so construction needs a current GL context.
 * DeleteCallLists releases those GL resources when the pendulum is no longer drawn. Angles arrive
 * in degrees and are stored in radians, and bar lengths are divided by 100 before the physics uses
 * them.
 */
using System;
using OpenTK.Graphics.OpenGL;
using GLSharp;
using System.Drawing;

namespace GLSharp_template
{
    public class DPendulum
    {
        /// <summary>
        /// Square root of two, used for the stage weights of the Runge-Kutta scheme below.
        /// </summary>
        const double RO2 = 1.414213562373;
        const double G = 9.80665;       /// 重力加速度
        const double DT = 0.001;        /// 刻み時間

        /// <summary>
        /// The angles are state in radians. The default 150 degrees is converted here, just as the
        /// constructors and SetParam convert their degree arguments.
        /// </summary>
        double theta1 = 150 * System.Math.PI / 180;
        double theta2 = 0;
        double l1 = 100;
        double l2 = 50;
        /// <summary>
        /// Angular velocities of the two bars, the other half of the state that step advances.
        /// </summary>
        double v1 = 0;
        double v2 = 0;
        double m1 = 30;
        double m2 = 8;

        #region mat
        /// <summary>
        /// Cross-section of the drawn bars. Width also enters the physics as width / 200, which is
        /// half the width in the scaled units.
        /// </summary>
        float thick = 2;
        float width = 10;

        /// <summary>
        /// Pin sizes for the fixed pivot (1) and for the joint between the bars (2).
        /// </summary>
        double Pin1Length = 40;
        double Pin1Radius = 2;
        double Pin2Length = 10;
        double Pin2Radius = 2;


        public bool Visible = true;


        /// マテリアル
        Material Mat1;
        Material Mat2;
        Material Mat3;

        ///ディスプレイリスト
        DisplayList drawDisc1;
        DisplayList drawIDisc1;
        DisplayList drawCylinder1;
        DisplayList drawDisc2;
        DisplayList drawIDisc2;
        DisplayList drawCylinder2;

        #endregion

        /// <summary>
        /// Pivot position in world coordinates; Draw translates there before anything else.
        /// </summary>
        double x;
        double y;
        double z;
        #region 初期化
        public DPendulum(double ix, double iy, double iz)
        {
            x = ix;
            y = iy;
            z = iz;
            InitGLUObjects();
        }

        public DPendulum(double iTheta1, double iTheta2, double iR1, double iR2, double iM1, double iM2, double ix, double iy, double iz)
        {
            theta1 = iTheta1 * System.Math.PI / 180;
            theta2 = iTheta2 * System.Math.PI / 180;
            l1 = iR1;
            l2 = iR2;
            x = ix;
            y = iy;
            z = iz;
            m1 = iM1;
            m2 = iM2;
            InitGLUObjects();
        }

        /// <summary>
        /// Compiles each pin's cylinder, outer cap and inner cap into display lists, so Draw only
        /// replays them. The Inside orientation of qobj2 flips the normals, so its discs serve as
        /// the caps that face the other way.
        /// </summary>
        private void InitGLUObjects()
        {
            /// 材質の設定
            Mat1 = new Material("metal1", Color.DarkGray, 1f);
            Mat2 = new Material("metal2", Color.Gray, 1f);
            Mat3 = new Material("pin", Color.Gold, 1f);
            /// ----------------------------
            /// 物体作成
            /// ----------------------------
            QuadricObject qobj1 = new QuadricObject();
            qobj1.DrawStyle = QuadricDrawStyle.Fill;
            qobj1.Normal = QuadricNormal.Smooth;
            qobj1.GenTextureCoord = true;
            QuadricObject qobj2 = new QuadricObject();
            qobj2.DrawStyle = QuadricDrawStyle.Fill;
            qobj2.Normal = QuadricNormal.Smooth;
            qobj2.GenTextureCoord = true;
            qobj2.Orientation = QuadricOrientation.Inside;

            // The pin sizes are read only here, so changing them after construction does not
            // change the drawn pins.
            Disc disc1 = new Disc(qobj1, 0, this.Pin1Radius, 24, 24);
            drawDisc1 = new DisplayList("DiscDraw");
            drawDisc1.NewList(ListMode.Compile);
            disc1.Draw();
            drawDisc1.EndList();

            Cylinder cylinder1 = new Cylinder(qobj1, Pin1Radius, Pin1Radius, Pin1Length, 24, 24);
            drawCylinder1 = new DisplayList("Cylinder.Draw");
            drawCylinder1.NewList(ListMode.Compile);
            cylinder1.Draw();
            drawCylinder1.EndList();

            Disc disc2 = new Disc(qobj2, 0, this.Pin1Radius, 24, 24);
            drawIDisc1 = new DisplayList("DiscDraw");
            drawIDisc1.NewList(ListMode.Compile);
            disc2.Draw();
            drawIDisc1.EndList();

            Disc disc3 = new Disc(qobj1, 0, this.Pin2Radius, 24, 24);
            drawDisc2 = new DisplayList("DiscDraw");
            drawDisc2.NewList(ListMode.Compile);
            disc3.Draw();
            drawDisc2.EndList();

            Cylinder cylinder2 = new Cylinder(qobj1, Pin2Radius, Pin2Radius, Pin2Length, 24, 24);
            drawCylinder2 = new DisplayList("Cylinder.Draw");
            drawCylinder2.NewList(ListMode.Compile);
            cylinder2.Draw();
            drawCylinder2.EndList();

            Disc disc4 = new Disc(qobj2, 0, this.Pin2Radius, 24, 24);
            drawIDisc2 = new DisplayList("DiscDraw");
            drawIDisc2.NewList(ListMode.Compile);
            disc4.Draw();
            drawIDisc2.EndList();


            // The compiled lists already hold the geometry, so these quadrics are no longer needed.
            qobj1.Delete();
            qobj2.Delete();
        }

        /// <summary>
        /// Takes angles in degrees. The velocities are left as they are, so a running simulation
        /// keeps its current angular speeds.
        /// </summary>
        public void SetParam(double iTheta1, double iTheta2, double iR1, double iR2, double iM1, double iM2, bool ivisible)
        {
            theta1 = iTheta1 * System.Math.PI / 180;
            theta2 = iTheta2 * System.Math.PI / 180;
            l1 = iR1;
            l2 = iR2;
            m1 = iM1;
            m2 = iM2;
            Visible = ivisible;
        }

        /// <summary>
        /// Only sets the bar angles; lengths, masses and velocities stay as they are.
        /// </summary>
        public void SetParam(double iTheta1, double iTheta2)
        {
            theta1 = iTheta1 * System.Math.PI / 180;
            theta2 = iTheta2 * System.Math.PI / 180;
        }

        /// <summary>
        /// Restores the defaults and zeroes both velocities, but leaves Visible unchanged.
        /// </summary>
        public void InitParam()
        {
            theta1 = 150 * System.Math.PI / 180;
            theta2 = 0;
            l1 = 100;
            l2 = 50;
            v1 = 0;
            v2 = 0;
            m1 = 30;
            m2 = 8;
        }
        #endregion

        /// <summary>
        /// Builds one matrix chain: the pivot, a rotation by theta1, the first pin and its pair of
        /// boxes, then a move to the joint, a relative rotation, and the second pin and bar. The
        /// inner push/pop pairs keep each part's local offsets from leaking into the next part, and
        /// the outer pair restores the caller's matrix.
        /// </summary>
        public void Draw()
        {
            // GL.Rotate takes degrees, so the radian state is converted back; for example, 2.618
            // rad gives 150.
            double theta1Angle = theta1 * 180 / Math.PI;
            double theta2Angle = theta2 * 180 / Math.PI;

            GL.PushMatrix();

            Mat3.Apply();

            GL.Translate(x, y, z);
            GL.Rotate(theta1Angle, 0.0, 1.0, 0.0);
            // Shifts along the rotated z axis. The pin below undoes this with -10, so the pin sits
            // exactly on the pivot.
            GL.Translate(0f, 0f, 10f);

            GL.PushMatrix();
            // Rotating 90 degrees about X turns the cylinder's z extent 0..Pin1Length into y from
            // 0 to -Pin1Length, and the Pin1Length / 2 lift centres it on the bar. With length 40,
            // it spans y = 20 to -20.
            GL.Translate(0.0, Pin1Length / 2, -10.0);
            GL.Rotate(90.0, 1.0, 0.0, 0.0);

            drawCylinder1.CallList();

            // Caps the far end of the cylinder, then steps back to cap the near end with the
            // inward-facing disc.
            GL.Translate(0.0, 0.0, Pin1Length);
            drawDisc1.CallList();

            GL.Translate(0.0, 0.0, -Pin1Length);
            drawIDisc1.CallList();

            GL.PopMatrix();



            Mat1.Apply();   // Mat1反映
            // Two boxes at y = +thick and y = -thick leave a gap at y = 0, where the second bar is
            // drawn between them.
            GL.PushMatrix();
            GL.Translate(0.0, thick, 0.0);
            OpenGLObjects.GLObject.DrawSolidBox(this.width, this.thick, l1);
            GL.PopMatrix();
            GL.PushMatrix();
            GL.Translate(0.0, -thick, 0.0);
            OpenGLObjects.GLObject.DrawSolidBox(this.width, this.thick, l1);
            GL.PopMatrix();

            //本体
            Mat3.Apply();

            // Moves l1 minus half a width along local z to the joint between the bars.
            GL.Translate(0.0, 0.0, -l1 + width / 2.0);
            // The matrix already carries the theta1 rotation, so rotating by the difference leaves
            // the second bar at the absolute angle theta2. This matches the physics, which takes
            // sin(theta2) directly.
            GL.Rotate(theta2Angle - theta1Angle, 0.0, 1.0, 0.0);

            // This offset is undone by -width / 2 at the pin, so the pin stays on the joint while
            // the bar is shifted.
            GL.Translate(0.0, 0.0, width / 2.0);

            GL.PushMatrix();

            GL.Translate(0.0, Pin2Length / 2, -width / 2.0);
            GL.Rotate(90.0, 1.0, 0.0, 0.0);

            drawCylinder2.CallList();

            GL.Translate(0.0, 0.0, Pin2Length);
            drawDisc2.CallList();

            GL.Translate(0.0, 0.0, -Pin2Length);
            drawIDisc2.CallList();

            GL.PopMatrix();

            Mat2.Apply();   // Mat2反映
            GL.PushMatrix();
            // Drawn at y = 0, between the two boxes of the first bar.
            OpenGLObjects.GLObject.DrawSolidBox(this.width, this.thick, l2);
            GL.PopMatrix();

            GL.PopMatrix();
        }

        /// <summary>
        /// Frees the materials and the display lists. Draw must not run after this, and the call
        /// needs the GL context that created them.
        /// </summary>
        public void DeleteCallLists()
        {
            Mat1.Dispose();
            Mat2.Dispose();
            Mat3.Dispose();
            drawCylinder1.Dispose();
            drawCylinder2.Dispose();
            drawDisc1.Dispose();
            drawDisc2.Dispose();
            drawIDisc1.Dispose();
            drawIDisc2.Dispose();
        }

        #region 常微分方程式
        /// <summary>
        /// Advances the state by one fixed DT of 0.001 per call, whatever the real frame time, so
        /// the simulated speed follows the call rate.
        /// </summary>
        public void step(int FrameCounter)
        {
            double t = DT * FrameCounter;

            RungeKutta4th(t, DT, ref theta1, ref theta2, l1, l2, ref v1, ref v2, m1, m2);
        }

        /// <summary>
        /// Runs one four-stage Runge-Kutta step on the state (theta1, theta2, v1, v2) and writes
        /// the results back through the ref parameters. Each k array holds dt times the four
        /// derivatives. The final sum weights them 1, 2 - RO2 ≈ 0.586, 2 + RO2 ≈ 3.414 and 1, which
        /// total 6, matching the divisor.
        /// </summary>
        void RungeKutta4th(double t, double dt, ref double theta1, ref double theta2, 
                     double l1, double l2, ref double v1, ref double v2, double m1, double m2)
        {
	        /// 1次目
            double[] k1 = new double[4];
            double[] k2 = new double[4];
	        double[] k3 = new double[4];
	        double[] k4 = new double[4];

	        k1[0] = dt * FuncTheta1(t, theta1, theta2, l1, l2, v1, v2, m1, m2);
	        k1[1] = dt * FuncTheta2(t, theta1, theta2, l1, l2, v1, v2, m1, m2);
	        k1[2] = dt * FuncV1(t, theta1, theta2, l1, l2, v1, v2, m1, m2);
	        k1[3] = dt * FuncV2(t, theta1, theta2, l1, l2, v1, v2, m1, m2);

	        // Second stage: the derivatives at the point reached with half of k1.
	        k2[0] = dt * FuncTheta1(t + dt / 2.0, theta1 + k1[0] / 2.0, theta2 + k1[1] / 2.0, l1, l2, v1 + k1[2] / 2.0, v2 + k1[3] / 2.0, m1, m2);
            k2[1] = dt * FuncTheta2(t + dt / 2.0, theta1 + k1[0] / 2.0, theta2 + k1[1] / 2.0, l1, l2, v1 + k1[2] / 2.0, v2 + k1[3] / 2.0, m1, m2);
	        k2[2] = dt * FuncV1(t + dt / 2.0, theta1 + k1[0] / 2.0, theta2 + k1[1] / 2.0, l1, l2, v1 + k1[2] / 2.0, v2 + k1[3] / 2.0, m1, m2);
	        k2[3] = dt * FuncV2(t + dt / 2.0, theta1 + k1[0] / 2.0, theta2 + k1[1] / 2.0, l1, l2, v1 + k1[2] / 2.0, v2 + k1[3] / 2.0, m1, m2);

	        // Third stage: mixes k1 and k2 with weights (RO2 - 1)/2 ≈ 0.207 and (2 - RO2)/2 ≈
	        // 0.293. These add to 0.5, so this stage also samples a half-step point.
	        k3[0] = dt * FuncTheta1(t + dt / 2, theta1 + k1[0] * (RO2 - 1) / 2.0 + k2[0] * (2 - RO2) / 2.0, theta2 + k1[1] * (RO2 - 1) / 2.0 + k2[1] * (2 - RO2) / 2.0, l1, l2, v1 + k1[2] * (RO2 - 1) / 2.0 + k2[2] * (2 - RO2) / 2.0, v2 + k1[3] * (RO2 - 1) / 2.0 + k2[3] * (2 - RO2) / 2.0, m1, m2);
	        k3[1] = dt * FuncTheta2(t + dt / 2, theta1 + k1[0] * (RO2 - 1) / 2.0 + k2[0] * (2 - RO2) / 2.0, theta2 + k1[1] * (RO2 - 1) / 2.0 + k2[1] * (2 - RO2) / 2.0, l1, l2, v1 + k1[2] * (RO2 - 1) / 2.0 + k2[2] * (2 - RO2) / 2.0, v2 + k1[3] * (RO2 - 1) / 2.0 + k2[3] * (2 - RO2) / 2.0, m1, m2);
	        k3[2] = dt * FuncV1(t + dt / 2, theta1 + k1[0] * (RO2 - 1) / 2.0 + k2[0] * (2 - RO2) / 2.0, theta2 + k1[1] * (RO2 - 1) / 2.0 + k2[1] * (2 - RO2) / 2.0, l1, l2, v1 + k1[2] * (RO2 - 1) / 2.0 + k2[2] * (2 - RO2) / 2.0, v2 + k1[3] * (RO2 - 1) / 2.0 + k2[3] * (2 - RO2) / 2.0, m1, m2);
            k3[3] = dt * FuncV2(t + dt / 2, theta1 + k1[0] * (RO2 - 1) / 2.0 + k2[0] * (2 - RO2) / 2.0, theta2 + k1[1] * (RO2 - 1) / 2.0 + k2[1] * (2 - RO2) / 2.0, l1, l2, v1 + k1[2] * (RO2 - 1) / 2.0 + k2[2] * (2 - RO2) / 2.0, v2 + k1[3] * (RO2 - 1) / 2.0 + k2[3] * (2 - RO2) / 2.0, m1, m2);

	        // Fourth stage: -RO2/2 ≈ -0.707 of k2 plus (2 + RO2)/2 ≈ 1.707 of k3, which sums to a
	        // full step.
	        k4[0] = dt * FuncTheta1(t + dt / 2, theta1 - k2[0] * RO2 / 2.0 + k3[0] * (2 + RO2) / 2.0, theta2 - k2[1] * RO2 / 2.0 + k3[1] * (2 + RO2) / 2.0, l1, l2, v1 - k2[2] * RO2 / 2.0 + k3[2] * (2 + RO2) / 2.0, v2 - k2[3] * RO2 / 2.0 + k3[3] * (2 + RO2) / 2.0, m1, m2);
	        k4[1] = dt * FuncTheta2(t + dt / 2, theta1 - k2[0] * RO2 / 2.0 + k3[0] * (2 + RO2) / 2.0, theta2 - k2[1] * RO2 / 2.0 + k3[1] * (2 + RO2) / 2.0, l1, l2, v1 - k2[2] * RO2 / 2.0 + k3[2] * (2 + RO2) / 2.0, v2 - k2[3] * RO2 / 2.0 + k3[3] * (2 + RO2) / 2.0, m1, m2);
	        k4[2] = dt * FuncV1(t + dt / 2, theta1 - k2[0] * RO2 / 2.0 + k3[0] * (2 + RO2) / 2.0, theta2 - k2[1] * RO2 / 2.0 + k3[1] * (2 + RO2) / 2.0, l1, l2, v1 - k2[2] * RO2 / 2.0 + k3[2] * (2 + RO2) / 2.0, v2 - k2[3] * RO2 / 2.0 + k3[3] * (2 + RO2) / 2.0, m1, m2);
            k4[3] = dt * FuncV2(t + dt / 2, theta1 - k2[0] * RO2 / 2.0 + k3[0] * (2 + RO2) / 2.0, theta2 - k2[1] * RO2 / 2.0 + k3[1] * (2 + RO2) / 2.0, l1, l2, v1 - k2[2] * RO2 / 2.0 + k3[2] * (2 + RO2) / 2.0, v2 - k2[3] * RO2 / 2.0 + k3[3] * (2 + RO2) / 2.0, m1, m2);

	        // The state changes only after all four stages, because every stage reads the old
	        // angles and velocities.
	        theta1 = theta1 + (k1[0] + (2 - RO2) * k2[0] + (2 + RO2) * k3[0] + k4[0]) / 6.0;
	        theta2 = theta2 + (k1[1] + (2 - RO2) * k2[1] + (2 + RO2) * k3[1] + k4[1]) / 6.0;
	        v1 = v1 + (k1[2] + (2 - RO2) * k2[2] + (2 + RO2) * k3[2] + k4[2]) / 6.0;
	        v2 = v2 + (k1[3] + (2 - RO2) * k2[3] + (2 + RO2) * k3[3] + k4[3]) / 6.0;
        }

        /// <summary>
        /// The angle derivatives are just the angular velocities.
        /// </summary>
        double FuncTheta1(double t, double theta1, double theta2, double l1, double l2, double v1, double v2, double m1, double m2)
        {return v1;}
        double FuncTheta2(double t, double theta1, double theta2, double l1, double l2, double v1, double v2, double m1, double m2)
        { return v2; }
        /// <summary>
        /// Angular acceleration of the first bar, from the two coupled equations of motion solved
        /// for v1.
        /// </summary>
        double FuncV1(double t, double theta1, double theta2, double il1, double il2, double v1, double v2, double m1, double m2)
        {
            // Drawing lengths are divided by 100 for the physics, so the defaults 100 and 50
            // become 1.0 and 0.5.
            double Lc1 = il1 / 100;
            double Lc2 = il2 / 100;
            double cosT = System.Math.Cos(theta1 - theta2);
            double sinT = System.Math.Sin(theta1 - theta2);
            // With the defaults: I1 = 30 × (1 - 0.3 + 0.03) / 3 = 7.3, I2 = 8 × 0.25 / 12 ≈ 0.167,
            // R2c = 0.25 - 0.05 = 0.2, J1 = 7.3 + 8 = 15.3 and J2 ≈ 0.167 + 0.32 = 0.487.
            double I1 = m1 * (Lc1 * Lc1 - 0.3 * Lc1 + 0.03) / 3;
            double I2 = m2 * Lc2 * Lc2 / 12;
            double R1c = Lc1 / 2;
            // Shortens the second bar's lever arm by width / 200, half the drawn width in scaled
            // units.
            double R2c = Lc2 / 2 - width / 200;
            double J1 = I1 + m2 * Lc1 * Lc1;
            double J2 = I2 + m2 * R2c * R2c;
            
            double ret;
            // With the leading minus sign, the gravity torque pulls theta1 toward 0, the stable
            // angle. It vanishes at 0 and 180 degrees, so the default 150 starts 30 degrees from
            // the balanced top.
            ret = -m2 * Lc1 * R2c * sinT * J2 * v2 * v2
                - m2 * m2 * Lc1 * Lc1 * R2c * R2c * cosT * sinT * v1 * v1
                - (m1 * G * R1c * System.Math.Sin(theta1) + m2 * G * Lc1 * System.Math.Sin(theta1)) * J2
                + m2 * m2 * G * Lc1 * R2c * R2c * cosT * System.Math.Sin(theta2);
            // Divides by the determinant of the 2×2 mass matrix. With the defaults it is 15.3 ×
            // 0.487 - 2.56 cos²(theta1 - theta2), between about 4.9 and 7.4.
            ret /= J1 * J2 - m2 * m2 * Lc1 * Lc1 * R2c * R2c * cosT * cosT;
            return ret;
        }
        double FuncV2(double t, double theta1, double theta2, double il1, double il2, double v1, double v2, double m1, double m2)
        {
            double Lc1 = il1 / 100;
            double Lc2 = il2 / 100;
            double cosT = System.Math.Cos(theta1 - theta2);
            double sinT = System.Math.Sin(theta1 - theta2);
            double I1 = m1 * (Lc1 * Lc1 - 0.3 * Lc1 + 0.03) / 3;
            double I2 = m2 * Lc2 * Lc2 / 12;
            double R1c = Lc1 / 2;
            double R2c = Lc2 / 2 - width / 200;
            double J1 = I1 + m2 * Lc1 * Lc1;
            double J2 = I2 + m2 * R2c * R2c;

            double ret;
            // Uses the same quantities as FuncV1, this time solved for the second bar's angular
            // acceleration.
            ret = -m2 * m2 * Lc1 * Lc1 * R2c * R2c * cosT * sinT * v2 * v2 -
                J1 * m2 * Lc1 * R2c * sinT * v1 * v1 -
                (m1 * m2 * G * Lc1 * R1c * R2c * cosT * System.Math.Sin(theta1) + m2 * m2 * G * Lc1 * Lc1 * R2c * cosT * System.Math.Sin(theta1)) +
                J1 * m2 * G * R2c * System.Math.Sin(theta2);
            // The denominator is the negated determinant, negative with the defaults, which
            // reverses the sign of every numerator term.
            ret /= m2 * m2 * Lc1 * Lc1 * R2c * R2c * cosT * cosT - J1 * J2;

            return ret;
        }
        #endregion
    }
}

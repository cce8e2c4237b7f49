using System;
using System.Windows.Forms;

namespace GLSharp_template
{
	public partial class Form1 : Form
	{
		private DoublePendulumScene scene = new DoublePendulumScene();

		public Form1()
		{
			InitializeComponent();
			renderingControl.Scene = scene;
		}
	}
}

/*
 * A Renderer that does nothing: Render draws nothing and Dispose frees nothing, and one shared
 * instance is created on first access to Instance.
 */
using System.Drawing;
namespace Velvotec.Libraries.Drawing.Rendering
{
	public class NullRenderer : Renderer
	{
		
		public static Renderer Instance
		{
			get
			{
				if (NullRenderer._instance == null)
				{
					NullRenderer._instance = new NullRenderer();
				}
				return NullRenderer._instance;
			}
		}

		
		public override void Dispose()
		{
		}

		
		public override void Render(Graphics aGraphics, Rectangle aTargetClipBounds)
		{
		}

		
		private static NullRenderer _instance;
	}
}

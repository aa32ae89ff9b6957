/*
 * A custom attribute that holds one proxy name string, set at construction and exposed read-only.
 */
using System;

namespace Agilent.Physics
{
	public class CustomTransparentProxy : System.Attribute
	{
		private string m_ProxyName;

		public CustomTransparentProxy( string proxyNameIn)
		{
			m_ProxyName = proxyNameIn;
		}

		public string ProxyName
		{
			get {return m_ProxyName;}
		}
	}
}

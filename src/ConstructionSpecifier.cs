/*
 * Records one of two ways to pick something to construct: an instance number, or a PCI bus and
 * device pair. The constructor used sets Type; the other kind's fields stay zero. For example, new
 * ConstructionSpecifier(3) gives Type Instance, Instance 3, PciBus 0 and PciDevice 0.
 */
using System;

namespace Agilent.Physics
{
	/// <summary>
	/// Summary description for ConstructionSpecifier.
	/// </summary>
	public class ConstructionSpecifier
	{
		public ConstructionSpecifier( uint instance)
		{
			m_Type = SpecifierType.Instance;
			m_Instance = instance;
		}

		public ConstructionSpecifier( ushort pciBus, ushort pciDevice)
		{
			m_Type = SpecifierType.PciAddress;
			m_PciBus = pciBus;
			m_PciDevice = pciDevice;
		}

		public enum SpecifierType
		{
			Instance,
			PciAddress
		}

		private SpecifierType m_Type;
		public SpecifierType Type
		{
			get{ return m_Type;}
		}

		private uint m_Instance;
		public uint Instance
		{
			get{ return m_Instance;}
		}

		private UInt16 m_PciBus;
		public ushort PciBus
		{
			get{ return m_PciBus;}
		}

		private ushort m_PciDevice;
		public ushort PciDevice
		{
			get{ return m_PciDevice;}
		}

	}
}

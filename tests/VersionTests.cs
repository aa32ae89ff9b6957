/*
 * Checks the library's Version: parsing plain and assembly-qualified strings, rejecting
 * non-numeric parts, and comparing, including with null.
 */
using System;
using Xunit;
using Version = Agilent.Physics.Version;

namespace Agilent.Physics.Tests
{
	public class VersionTests
	{
		[Fact]
		public void ParsesPlainAndAssemblyQualifiedStrings()
		{
			Version plain = new Version( "30.51.2");
			// Missing components default to zero, so "30.51.2" gives revision 0.
			Assert.Equal( new[] { 30, 51, 2, 0 }, new[] { plain.Major, plain.Minor, plain.Build, plain.Revision });
			// From an assembly-qualified type name, the version of that type's assembly is taken.
			Assert.Equal( "30.51.0.0", new Version( typeof( PhysicsParameters).AssemblyQualifiedName).ToString());
		}

		[Fact]
		public void NonNumericComponentIsArgumentException()
		{
			Assert.Throws<ArgumentException>( () => new Version( "30.x.0.0"));
		}

		[Fact]
		public void ComparesComponentsNumericallyAndHandlesNull()
		{
			Version low = new Version( "1.2.0.9");
			Version high = new Version( "1.10");
			Version none = null;

			// Components compare as numbers, so minor 2 ranks below minor 10.
			Assert.True( low < high);
			Assert.True( high >= new Version( "1.10.0.0"));
			Assert.False( low > new Version( "1.2.0.9"));
			// A null Version ranks below any instance, and two nulls compare equal.
			Assert.True( low > none);
			Assert.False( none > low);
			Assert.True( none < low);
			Assert.True( none == null);
			Assert.True( low != none);
			Assert.True( none <= (Version)null);
		}
	}
}

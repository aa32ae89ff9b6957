/*
 * Round-trips a RequestTypesListEventArgs through BinaryFormatter and checks that its RequestID,
 * request list and information entry come back unchanged.
 */
using System;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using Agilent.Physics.RequestTypesList;
using Xunit;

namespace Agilent.Physics.Tests
{
	public class SerializationTests
	{
		[Fact]
		public void ResultEventArgsRoundTripWithTheirInformation()
		{
			RequestTypesListEventArgs args = new RequestTypesListEventArgs();
			args.setInformation( new[] { new PhysicsInformation( 12, "Warn", "Too hot", "", InformationType.Warning) });
			args.SetRequestID( Guid.NewGuid());
			args.setRequestsList( new[] { "Batch" });

			BinaryFormatter formatter = new BinaryFormatter();
			MemoryStream stream = new MemoryStream();
			formatter.Serialize( stream, args);
			stream.Position = 0;
			RequestTypesListEventArgs copy = (RequestTypesListEventArgs)formatter.Deserialize( stream);

			Assert.Equal( args.RequestID, copy.RequestID);
			Assert.Equal( new[] { "Batch" }, copy.ValidRequestsList);
			// The entry's text, built from the constructor's arguments, must survive the copy
			// intact.
			Assert.Equal( "12:Warn:Too hot::", copy.ResultInformation[0].ToString());
			// The text does not show the severity, so it is checked on its own.
			Assert.Equal( InformationType.Warning, copy.ResultInformation[0].Severity);
		}
	}
}

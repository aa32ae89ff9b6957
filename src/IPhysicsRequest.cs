using System;

namespace Agilent.Physics
{
public interface IPhysicsRequest 
{
	/// <summary> Process</summary>
	void Process();

    /// <summary> Process</summary>
    void Process(bool ASAP);

	/// <summary> Abort</summary>
    void Abort();

    /// <summary> Dispose</summary>
    void Dispose();

    /// <summary> BaseComplete</summary>
	event BaseCompleteEventHandler BaseComplete;

    /// <summary> AbortComplete</summary>
    event AbortCompleteEventHandler AbortComplete;

	/// <summary> PreviewSettings</summary>
	/// <returns> EventArgs</returns>
	EventArgs PreviewSettings();

	/// <summary> DataRead</summary>
	/// <param name="channel"></param>
	/// <param name="offset"></param>
	/// <param name="length"></param>
	/// <param name="resourceHandle"></param>
	/// <returns> double []</returns>
	double [] DataRead (
		int channel,
		int offset,
		int length,
		Guid resourceHandle);

	/// <summary> DataReadFloat</summary>
    /// <param name="channel"></param>
	/// <param name="offset"></param>
	/// <param name="length"></param>
	/// <param name="resourceHandle"></param>
	/// <returns> float []</returns>
	float [] DataReadFloat (
		int channel,
		int offset,
		int length,
		Guid resourceHandle);

	/// <summary> DataReadLength</summary>
	/// <returns> int</returns>
	int DataReadLength ();

	/// <summary> PhysicsParameters</summary>
	IPhysicsParameters PhysicsParameters
	{
		get;
	}
	
	/// <summary> ServerVersion</summary>
	Version ServerVersion
	{
		get;
	}

	/// <summary> ClientVersion</summary>
	Version ClientVersion
	{
		get;
	}

	/// <summary> GetRequestInterface</summary>
	/// <param name="interfaceType"></param>
	/// <returns> object</returns>
	object GetRequestInterface (
		Type interfaceType);

	/// <summary> ChangeParameters </summary>
	void ChangeParameters();

    /// <summary> The child algorithm assigned this a RequestID</summary>
    Guid RequestID
    {
      get; set;
    }


}
}

/*
 * An immutable, serializable record of one message: a number, a type string, text, optional text
 * and a severity. Values are set only by a constructor. ToString joins them into one
 * colon-separated line. Serialization writes each field under its own named key, and the
 * deserialization constructor reads the same keys back.
 */
using System;
using System.Runtime.Serialization;

namespace Agilent.Physics
{
	/// <summary>
	/// Summary description for PhysicsInformation.
	/// </summary>
	[ Serializable()]
    public class PhysicsInformation : ISerializable
    {
        private int m_number;
        public int Number
        {
        
            get{ return m_number; }
        }

        private string m_type;
        public string Type
        {
            get { return m_type; }
        }

        private string m_text;

        public string Text
        {
            get { return m_text; }
        }



        private string m_OptionalText;

        public string OptionalText
        {
            get { return m_OptionalText; }
        }

        private InformationType m_severity;

        public InformationType Severity
        {
            get { return m_severity; }
        }

        public PhysicsInformation(int number, string type, string text, string optionalText, InformationType severity)
        {
            m_number = number;
            m_type = type;
            m_text = text;
            m_severity = severity;
            m_OptionalText = optionalText;
        }

        /// <summary>
        /// Each field is followed by a colon, and null strings append as nothing. For example,
        /// number 5, type "T", text "x" and null optional text give "5:T:x::".
        /// </summary>
        public override string ToString()
        {
            System.Text.StringBuilder builder = new System.Text.StringBuilder();
            builder.Append(Number.ToString());
            builder.Append(":");
            builder.Append(Type);
            builder.Append(":");
            builder.Append(Text);
            builder.Append(":");
            builder.Append(OptionalText);
            builder.Append(":");
            return builder.ToString();
        }

        /// <summary>
        /// Leaves the number at 0, the strings null and the severity at the enum's zero value.
        /// </summary>
        public PhysicsInformation()
        {
        }

        /// <summary>
        /// Deserialization constructor
        /// </summary>
        public PhysicsInformation(SerializationInfo info, StreamingContext context)
        {
            // These keys must match those written in GetObjectData. GetInt32 and GetString throw
            // SerializationException when a key is missing.
            m_number = info.GetInt32("PhysicsInformation+m_number");
            m_type = info.GetString("PhysicsInformation+m_type");
            m_text = info.GetString("PhysicsInformation+m_text");
            m_OptionalText = info.GetString("PhysicsInformation+m_OptionalText");
            m_severity = (InformationType)info.GetValue("PhysicsInformation+m_severity", typeof(InformationType));
        }

        /// <summary>
        /// Serialization method
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("PhysicsInformation+m_number", m_number);
            info.AddValue("PhysicsInformation+m_type", m_type);
            info.AddValue("PhysicsInformation+m_text", m_text);
            info.AddValue("PhysicsInformation+m_OptionalText", m_OptionalText);
            info.AddValue("PhysicsInformation+m_severity", m_severity);
        }
    }
}

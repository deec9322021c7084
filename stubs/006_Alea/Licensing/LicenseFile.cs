// Stand-in for the third-party licensing library that 006 is built on (not served by a package
// registry): the licence file base class, its XML form and its public key. Only the members that
// 006 calls are here.
using System.Security.Cryptography;
using System.Xml;

/// <summary>
/// A licence file: client data written as a "ClientInfo" element, signed with an RSA key whose
/// public half GetPublicKey gives.
/// </summary>
internal class LicenseFile
{
    private readonly RSACryptoServiceProvider publicKey = new RSACryptoServiceProvider();
    private string clientInfo = string.Empty;

    public virtual void WriteXml(XmlWriter xmlWriter, bool includePublicKeyInfo)
    {
        xmlWriter.WriteStartElement("ClientInfo");
        xmlWriter.WriteElementString("Data", clientInfo);
        if (includePublicKeyInfo)
        {
            xmlWriter.WriteElementString("PublicKey", publicKey.ToXmlString(false));
        }
        xmlWriter.WriteEndElement();
    }

    public virtual void ReadXml(XmlReader xmlReader)
    {
        xmlReader.ReadStartElement();
        while (xmlReader.IsStartElement())
        {
            if (xmlReader.Name == "PublicKey")
            {
                publicKey.FromXmlString(xmlReader.ReadElementString());
            }
            else
            {
                clientInfo = xmlReader.ReadElementString();
            }
        }
        xmlReader.ReadEndElement();
    }

    protected RSACryptoServiceProvider GetPublicKey()
    {
        return publicKey;
    }
}

/// <summary>How licence keys are written as text.</summary>
internal enum EncodingType
{
    Hex,
    Base32
}

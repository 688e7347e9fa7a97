/*
 * Runs each socket server message type through the steps cXMLHelper applies to incoming text: find
 * the type from the XML, validate the text against the embedded schema named after that type, and
 * parse it into an object. The parsed object is serialized again, and the result must equal the
 * first XML exactly, so a property that parsing drops or changes fails the test. The second test
 * checks that documents breaking their schema fail validation, and that an unknown root element
 * gives Undefined.
 */
using System;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using BelriLin;
using Xunit;

namespace Tests.BelriLin
{
    /// <summary>The socket server's messages as cSocketSrvClientHandler meets them: type, schema, object.</summary>
    public class SocketMessageTests
    {
        private static string toXml(object pioMessage)
        {
            // The writer's encoding decides the encoding named in the XML declaration, so the
            // first text and the round-tripped text declare the same one.
            cXMLHelper.StringWriterWithEncoding sw = new cXMLHelper.StringWriterWithEncoding(Encoding.UTF8);
            new XmlSerializer(pioMessage.GetType()).Serialize(new XmlTextWriter(sw), pioMessage);
            return sw.ToString();
        }

        private static string schemaOf(ESocketSrvXmlType pieType)
        {
            // For example, GetCarEventImage becomes
            // "BelriLin.SocketSrvSchemes.getcareventimage.xsd".
            return string.Format("BelriLin.SocketSrvSchemes.{0}.xsd", pieType.ToString().ToLower());
        }

        [Fact]
        public void EveryMessageTypeIsRecognizedValidatedAndRead()
        {
            // A fixed date keeps the serialized text the same on every run.
            DateTime dt = new DateTime(2024, 5, 6, 7, 8, 9);
            object[] aoMessages = {
                new cSocketSrv_Connect { LoginName = "admin", Password = "pw", EventSubscribe = "CarEvent", Origin = "test" },
                new cSocketSrv_Close { Key = "K" },
                new cSocketSrv_Accept { Key = "K" },
                new cSocketSrv_Reject { Key = "K", RejectCode = (int)ESocketSrvRejectCode.EventNotFound, Reason = "Event not found." },
                new cSocketSrv_Ping { Key = "K" },
                new cSocketSrv_Pong { Key = "K" },
                new cSocketSrv_CarEvent { Key = "K", EventType = "In", EventStarted = dt, EventFinished = dt, SpotID = 3, NumberPlate = "ABC123", Permitted = true, ParkingFee = 1.5f, TimeSpentIn = 60 },
                new cSocketSrv_GetCarEventImage { Key = "K", TransactionID = "T1", SpotID = 3, EventFinished = dt, ImageIndex = 1 },
                new cSocketSrv_CarEventImage { Key = "K", TransactionID = "T1", SpotID = 3, EventFinished = dt, ImageIndex = 1, Image = new byte[] { 0xFF, 0xD8, 0xFF } },
            };
            cXMLHelper oHelper = new cXMLHelper();
            foreach (object oMessage in aoMessages)
            {
                string sXml = toXml(oMessage);
                ESocketSrvXmlType eType;
                Assert.True(oHelper.GetSocketSrvXmlType(sXml, out eType), oHelper.GetLastError());
                // The class name must be "cSocketSrv_" plus the type found, for example
                // cSocketSrv_CarEvent for CarEvent.
                Assert.Equal(oMessage.GetType().Name, "cSocketSrv_" + eType);
                // On failure, the helper's last error is added to the assertion message.
                Assert.True(oHelper.ValidateXmlByEmbeddedXsd(sXml, schemaOf(eType)), eType + ": " + oHelper.GetLastError());
                object oRead;
                Assert.True(oHelper.ParseXmlToObject(sXml, eType, out oRead), oHelper.GetLastError());
                // Serializing the parsed object must give back exactly the same XML string.
                Assert.Equal(sXml, toXml(oRead));
            }
        }

        [Fact]
        public void MessagesBreakingTheirSchemaOrOfNoKnownTypeAreRefused()
        {
            cXMLHelper oHelper = new cXMLHelper();
            // No key, a value of the wrong type, an element the schema doesn't know.
            Assert.False(oHelper.ValidateXmlByEmbeddedXsd("<Ping></Ping>", schemaOf(ESocketSrvXmlType.Ping)));
            Assert.False(oHelper.ValidateXmlByEmbeddedXsd(
                "<GetCarEventImage><Key>K</Key><SpotID>three</SpotID><EventFinished>2024-05-06T07:08:09</EventFinished><ImageIndex>0</ImageIndex></GetCarEventImage>",
                schemaOf(ESocketSrvXmlType.GetCarEventImage)));
            // The error text must name the element whose value has the wrong type.
            Assert.Contains("SpotID", oHelper.GetLastError());
            // Admin is an element the Connect schema does not define.
            Assert.False(oHelper.ValidateXmlByEmbeddedXsd("<Connect><LoginName>a</LoginName><Password>b</Password><Admin>1</Admin></Connect>", schemaOf(ESocketSrvXmlType.Connect)));

            ESocketSrvXmlType eType;
            Assert.False(oHelper.GetSocketSrvXmlType("<Hello/>", out eType));
            // A failed lookup also sets the out value to Undefined.
            Assert.Equal(ESocketSrvXmlType.Undefined, eType);
        }
    }
}

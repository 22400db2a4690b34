/*
 * Unit tests with no site behind them: DomUtil's parsing and attribute reads, its handling of an
 * external entity, and CrypProvider's round trips with the configured keys and with keys passed
 * in.
 */
using System;
using System.Configuration;
using Open.Security.Provider;
using XMLUtils;
using Xunit;

namespace TALRENIX.Tests
{
    public class LeafPartsTests
    {
        [Fact]
        public void DomUtil_ReadsAttributesOfADocumentAndRefusesAnEmptyOne()
        {
            var doc = DomUtil.CreateDom("<paper id=\"7\"><section title=\"A\"/></paper>");
            Assert.Equal("7", DomUtil.GetAttribute(doc.DocumentElement, "id"));
            // A missing attribute must give null, not an empty string.
            Assert.Null(DomUtil.GetAttribute(doc.DocumentElement, "title"));
            Assert.Equal("A", DomUtil.GetAttribute(doc.DocumentElement.FirstChild, "title"));
            // Assert.Throws needs exactly Exception, not a subclass, for the empty document.
            Assert.Throws<Exception>(() => DomUtil.CreateDom(""));
        }

        [Fact]
        public void DomUtil_DoesNotResolveExternalEntities()
        {
            // The entity refers to a local file, so the element's text stays empty only if the
            // entity is not expanded.
            string xml = "<!DOCTYPE a [<!ENTITY e SYSTEM \"file:///etc/hostname\">]><a>&e;</a>";
            var doc = DomUtil.CreateDom(xml);
            Assert.Equal("", doc.DocumentElement.InnerText);
        }

        [Fact]
        public void CrypProvider_EncryptsTwoPasswordsWithTheSiteKeysAndDecryptsThem()
        {
            // The configured key setting must be exactly eight characters long.
            Assert.Equal(8, ConfigurationManager.AppSettings["RgbKeys"].Length);
            string first = CrypProvider.Encryptor("secret-1");
            string second = CrypProvider.Encryptor("密码二");
            Assert.NotEqual(first, second);
            // The cipher text is written as upper-case hexadecimal digits only.
            Assert.Matches("^[0-9A-F]+$", first);
            Assert.Equal("secret-1", CrypProvider.Decryptor(first));
            Assert.Equal("密码二", CrypProvider.Decryptor(second));
        }

        [Fact]
        public void CrypProvider_WithGivenKeysRoundTripsAndDiffersFromTheSiteKeys()
        {
            // The second and third arguments are the key and IV strings that take the place of the
            // configured ones.
            string crypt = CrypProvider.Encryptor("secret-1", "k1k2", "i1i2");
            Assert.NotEqual(CrypProvider.Encryptor("secret-1"), crypt);
            Assert.Equal("secret-1", CrypProvider.Decryptor(crypt, "k1k2", "i1i2"));
        }
    }
}

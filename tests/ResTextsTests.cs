/*
 * Tests for the ResTexts resources. They check that a text property returns the same text under
 * another culture, that an image property yields a 1x1 transparent bitmap, and that lookups
 * through ResourceManager by built names match the properties, while unknown names give null. A
 * reflection pass over every string and Bitmap property collects any without a matching resource.
 * Culture is shared static state, so the test that sets it clears it afterwards.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Reflection;
using Xunit;

namespace ResourceAssembly.Tests {
    public class ResTextsTests {
        [Fact]
        public void TextPropertyReturnsItsTextWhateverTheCulture() {
            Assert.Equal("Export succeeded.", ResTexts.resExportSucceed);
            try {
                ResTexts.Culture = new CultureInfo("de-DE");
                Assert.Equal("Export succeeded.", ResTexts.resExportSucceed);
            } finally {
                // Resetting in finally restores default lookup for later tests even if the
                // assertion fails.
                ResTexts.Culture = null;
            }
        }

        [Fact]
        public void ImagePropertyReturnsABlankBitmap() {
            Bitmap image = ResTexts.BG;
            Assert.Equal(new Size(1, 1), image.Size);
            // Alpha 0 means the only pixel is fully transparent.
            Assert.Equal(0, image.GetPixel(0, 0).A);
        }

        [Fact]
        public void LookupByComputedNameMatchesThePropertyAndUnknownNamesGiveNull() {
            // "resTestType_" + 3 builds "resTestType_3", the name behind the generated property.
            Assert.Equal(ResTexts.resTestType_3, ResTexts.ResourceManager.GetString("resTestType_" + 3, ResTexts.Culture));
            Assert.IsType<Bitmap>(ResTexts.ResourceManager.GetObject("btn_" + "OK", ResTexts.Culture));
            Assert.Null(ResTexts.ResourceManager.GetString("resTestType_10", ResTexts.Culture));
            Assert.Null(ResTexts.ResourceManager.GetObject("noSuchName", ResTexts.Culture));
        }

        [Fact]
        public void EveryPropertyHasAResourceOfItsType() {
            var missing = new List<string>();
            int strings = 0, images = 0;
            // The properties are internal statics, so NonPublic is required; Culture and
            // ResourceManager match neither branch and are skipped.
            foreach (PropertyInfo property in typeof(ResTexts).GetProperties(BindingFlags.Static | BindingFlags.NonPublic)) {
                if (property.PropertyType == typeof(string)) {
                    strings++;
                    string text = (string)property.GetValue(null);
                    // A text equal to its own property name also counts as missing.
                    if (string.IsNullOrEmpty(text) || text == property.Name) {
                        missing.Add(property.Name);
                    }
                } else if (property.PropertyType == typeof(Bitmap)) {
                    images++;
                    if (!(property.GetValue(null) is Bitmap)) {
                        missing.Add(property.Name);
                    }
                }
            }
            Assert.Empty(missing);
            // Exact counts make adding or removing a property fail until these numbers change.
            Assert.Equal(165, strings);
            Assert.Equal(163, images);
        }
    }
}

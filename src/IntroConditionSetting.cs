/*
 * A named intro-condition preset; ToString returns the name, so anything that shows the object as
 * text shows the preset name.
 */
using System.Xml;
using System.Xml.Serialization;

namespace IntroTunes
{
    public class IntroConditionSetting : IntroCondition
    {
        /// <summary>
        /// Unknown XML elements and attributes are kept here so a preset keeps them through a
        /// load-and-save round trip.
        /// </summary>
        [XmlAnyElement]
        public XmlElement[] UnknownElements;
        [XmlAnyAttribute]
        public XmlAttribute[] UnknownAttributes;

        /// <summary>
        /// デフォルト値で初期化する
        /// </summary>
        public IntroConditionSetting()
        {
            // Starting from an empty string keeps ToString from returning null for an unnamed
            // preset.
            Name = "";
        }

        /// <summary>
        /// プリセットの識別用の名前
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// プリセットの名前を文字列(string)に変換する
        /// </summary>
        /// <returns>プリセットの識別用の名前</returns>
        public override string ToString()
        {
            return Name;
        }
    }
}

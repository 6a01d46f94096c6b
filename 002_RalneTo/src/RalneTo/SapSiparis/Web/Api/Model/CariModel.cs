/*
 * Declares classes that mirror an Atom-style feed as JSON, so Json.NET can deserialize a feed into
 * typed objects. Keys follow Json.NET's XML-to-JSON convention: "@" marks an XML attribute,
 * "#text" marks element text, and namespace prefixes such as "d:" and "m:" stay in the key. The
 * feed holds one entry, and its content carries the business fields in MProperties_Cari.
 */
using System;
using System.Xml.Serialization;
using Newtonsoft.Json;

namespace RalneTo.SapSiparis.Web.Api.Model
{
    #region Cari Sap Json

    /// <summary>
    /// Root wrapper; the incoming JSON must have a top-level "feed" key.
    /// </summary>
    internal class CariModel
    {
        public Feed_Cari feed { get; set; }

    }

    /// <summary>
    /// Link and entry are single objects, so this shape fits a feed with exactly one link and one
    /// entry element.
    /// </summary>
    public class Feed_Cari
    {
        [JsonProperty("@xmlns")]
        public string xmlns { get; set; }

        [JsonProperty("@xmlns:m")]
        public string xmlnsm { get; set; }

        [JsonProperty("@xmlns:d")]
        public string xmlnsd { get; set; }

        [JsonProperty("@xml:base")]
        public string xmlbase { get; set; }

        public string id { get; set; }
        public Title_Cari title { get; set; }
        public DateTime updated { get; set; }
        public Author_Cari author { get; set; }
        public Link_Cari link { get; set; }
        public Entry_Cari entry { get; set; }
    }

    public class Author_Cari
    {
        /// <summary>
        /// Typed as object so any JSON value, whether text, null or a nested object, deserializes
        /// without error.
        /// </summary>
        public object name { get; set; }
    }

    public class Title_Cari
    {
        [JsonProperty("@type")]
        public string type { get; set; }

        [JsonProperty("#text")]
        public string text { get; set; }
    }

    public class Link_Cari
    {
        [JsonProperty("@href")]
        public string href { get; set; }

        [JsonProperty("@rel")]
        public string rel { get; set; }

        [JsonProperty("@title")]
        public string title { get; set; }
    }

    public class Entry_Cari
    {
        public string id { get; set; }
        public Title_Cari title { get; set; }
        public DateTime updated { get; set; }
        public Category_Cari category { get; set; }
        public Link_Cari link { get; set; }
        public Content_Cari content { get; set; }
    }

    public class Category_Cari
    {
        [JsonProperty("@term")]
        public string term { get; set; }

        [JsonProperty("@scheme")]
        public string scheme { get; set; }
    }

    public class Content_Cari
    {
        [JsonProperty("@type")]
        public string type { get; set; }

        /// <summary>
        /// The "m:properties" key holds the payload fields; a missing key leaves mproperties null.
        /// </summary>
        [JsonProperty("m:properties")]
        public MProperties_Cari mproperties { get; set; }
    }

    /// <summary>
    /// Every field is a string, so numeric-looking values reach the caller as text and must be
    /// parsed by it.
    /// </summary>
    public class MProperties_Cari
    {
        [JsonProperty("@xmlns:m")]
        public string xmlnsm { get; set; }

        [JsonProperty("@xmlns:d")]
        public string xmlnsd { get; set; }

        [JsonProperty("d:Carikodu")]
        public string dCarikodu { get; set; }

        [JsonProperty("d:Bakiye")]
        public string dBakiye { get; set; }

        [JsonProperty("d:Iskonto")]
        public string dIskonto { get; set; }

        [JsonProperty("d:Parabrm")]
        public string dParabrm { get; set; }

        [JsonProperty("d:BakiyeSip")]
        public string dBakiyeSip { get; set; }

        [JsonProperty("d:Fiyatlistesi")]
        public string dFiyatlistesi { get; set; }
    }
    #endregion

}

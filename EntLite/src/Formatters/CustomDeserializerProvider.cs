/*
 * Hands out OData deserializers by passing every request straight to the default provider, so it
 * behaves the same as DefaultODataDeserializerProvider. The only override adds no logic of its
 * own.
 */
using EntLite.Models;

using System;
using System.Net.Http;
using System.Web.OData;
using System.Web.OData.Builder;
using System.Web.OData.Formatter.Deserialization;
using System.Web.OData.Formatter.Serialization;
using System.Net.Http.Headers;
using Microsoft.OData.Core;

using Microsoft.OData.Edm;
using Microsoft.OData.Edm.Library;

namespace EntLite.Formatters
{
    /// <summary>
    /// Handles data deserialization when an entity is updated (post -> update)
    /// </summary>
    public class CustomDeserializerProvider : DefaultODataDeserializerProvider
    {
        public override ODataDeserializer GetODataDeserializer(IEdmModel model, Type type, HttpRequestMessage request)
        {
            // The model, CLR type and request reach the base unchanged, so the deserializer
            // returned is whatever the default provider picks.
            return base.GetODataDeserializer(model, type, request);
        }
    }
}

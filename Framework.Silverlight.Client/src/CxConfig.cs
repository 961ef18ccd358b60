/*
 * Reads page configuration once, when the singleton Instance is created. It finds an input element
 * whose id is "config", Base64-decodes its value to UTF-8 XML, and stores each child element's key
 * and value attributes in a dictionary. The indexer then looks keys up, returning null for a
 * missing key unless ThrowExceptionIfKeyNotFound is set.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Xml.Linq;
using System.Linq;
using System.Windows.Browser;


namespace Framework.Silverlight.Client
{
    /// <summary>
    /// Singleton class for acess to page config 
    /// </summary>
    public sealed class CxConfig
    {
        public static readonly CxConfig Instance = new CxConfig();

        //Default behavor is to return null in case of Key not found
        public bool ThrowExceptionIfKeyNotFound { get; set; }

        private readonly Dictionary<string, string> m_settings = new Dictionary<string, string>();

        /// <summary>
        /// Load page config from page in hidden element input
        /// type is hidden
        /// id   is config
        /// value is base64
        /// </summary>
        private CxConfig()
        {
            Load();
        }

        private void Load()
        {
            try
            {
                // If several inputs have id "config", only the first one found is used.
                IList configElements = (HtmlPage.Document.GetElementsByTagName("input").Where(input => input is HtmlElement && ((HtmlElement)input).GetAttribute("id") == "config"
                )).ToList();

                if (configElements.Count == 0)
                {
                    // Raised inside the try, so the catch below wraps it again as a configuration
                    // parsing error.
                    throw new ExApplicationException("Elenent with Id 'config' does not exist in default aspx page.");
                }

                byte[] buffer = System.Convert.FromBase64String(((HtmlElement)configElements[0]).GetAttribute("value"));
                string contentDecoded = Encoding.UTF8.GetString(buffer, 0, buffer.Length);
                XElement contents = XElement.Parse(contentDecoded);

                foreach (XElement setting in contents.Elements())
                {
                    // A duplicate key makes Dictionary.Add throw, and a child without a key or
                    // value attribute causes a null dereference; either one ends up in the catch
                    // and fails the whole load.
                    m_settings.Add(setting.Attribute("key").Value, setting.Attribute("value").Value);
                }
            }
            catch (Exception ex)
            {
                // Load runs from the static field initializer, so this exception reaches callers
                // wrapped in a TypeInitializationException on first access to CxConfig.Instance.
                throw new ExApplicationException(ex, "Configuration parsing error.");
            }
        }

        public string this[string key]
        {
            get
            {
                // The flag is read on every access, so changing it affects all later lookups. When
                // it is set, a missing key's KeyNotFoundException is rethrown with the key in the
                // message.
                if (ThrowExceptionIfKeyNotFound)
                {
                    try
                    {
                        return m_settings[key];
                    }
                    catch (Exception ex)
                    {
                        throw new ExApplicationException(ex, "Key '{0}' is not found in config dictionary.", key);
                    }
                }
                else
                    return m_settings.ContainsKey(key) ? m_settings[key] : null;
            }
        }
    }
}

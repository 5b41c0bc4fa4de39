/*
 * Plain property bags whose property names are spelt exactly as the JSON fields of a template
 * message request and its reply. They hold data only, with no logic.
 */
using System.Collections.Generic;

namespace Restaurant.Model
{
    // WhatsApp Cloud API template message, as global.cs serialises it.
    public class whatsappmsg
    {
        public string messaging_product { get; set; }
        public string to { get; set; }
        public string type { get; set; }
        /// <summary>
        /// The approved template to send, with its language and filled-in components.
        /// </summary>
        public Template template { get; set; }
    }

    public class Template
    {
        public string name { get; set; }
        public Language language { get; set; }
        /// <summary>
        /// Each component groups the parameters of one part of the template.
        /// </summary>
        public List<Component> components { get; set; }
    }

    public class Language
    {
        public string code { get; set; }
    }

    public class Component
    {
        public string type { get; set; }
        public List<Parameter> parameters { get; set; }
    }

    public class Parameter
    {
        public string type { get; set; }
        public string text { get; set; }
        /// <summary>
        /// Names the template variable when the template uses named parameters.
        /// </summary>
        public string parameter_name { get; set; }
    }

    // The API's reply: the messages it accepted with their status.
    public class response
    {
        public string messaging_product { get; set; }
        /// <summary>
        /// One entry per message the API accepted.
        /// </summary>
        public List<Message> messages { get; set; }
    }

    public class Message
    {
        public string id { get; set; }
        public string message_status { get; set; }
    }
}

/*
 * Holds one named setting value scoped to the provider given by ProviderName and ProviderKey.
 */
using System;

namespace RALNOZA.Base.Model.Entity
{
    /// <summary>
    /// （Settings）实体类
    /// </summary>
    public class Settings
    {
        public Guid Id { get; set; }

        public string Name { get; set; }

        public string Value { get; set; }

        public string ProviderName { get; set; }

        public string ProviderKey { get; set; }
    }
}

using System;

using GMap.NET;

namespace GallaTra
{
    /// <summary>
    /// Дескриптор поставщика картографической информации
    /// </summary>
    public class MapProviderDescriptor
    {
        /// <summary>
        /// Отображаемое имя
        /// </summary>
        public string  Name   { get; set; }

        /// <summary>
        /// Идентификатор
        /// </summary>
        public Guid    Id     { get; set; }
    }
}

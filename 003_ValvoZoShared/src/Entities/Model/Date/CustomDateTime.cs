/*
 * Wraps one nullable date so it can be passed around as a Model.
 */
using System;

namespace ValvoZo.Shared.Entities.Model.Date
{
    public class CustomDateTime : Model
    {
        public DateTime? Date { get; set; }
    }
}

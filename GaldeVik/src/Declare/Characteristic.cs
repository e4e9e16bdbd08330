/*
 * Pairs an action string with a content string; both are null until assigned.
 */
using System;

namespace GaldeVik.Declare
{
    public class Characteristic
    {
        public string Action { get; set; }
        public string Content { get; set; }
    }
}

/*
 * Pairs a text with an event handler in public fields.
 */
using System;

namespace Bravovik.Systems.BravovikBackup.DataStructures
{
    public class AutoBtnMeta
    {
        public string text;
        public System.EventHandler eventHandler;

    }
}

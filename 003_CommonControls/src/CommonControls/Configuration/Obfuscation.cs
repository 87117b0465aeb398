/*
 * Declares two empty attribute classes with no members, usable only as markers on code elements.
 */
using System;

namespace CommonControls.Configuration
{
    public class DoNotSaveAttribute : Attribute
    {
    }


    public class SkipThisAttribute : Attribute
    {
    }
}

/*
 * A plain List of WelderProductivityResult that adds no members of its own.
 */
using System;
using System.Collections.Generic;

namespace GalleVio.AzureDb.Plugin
{
    public class WelderProductivityResults : List<WelderProductivityResult>
    {

    }
}

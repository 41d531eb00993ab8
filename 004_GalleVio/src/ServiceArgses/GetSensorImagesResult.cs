using System;
using System.Collections.Generic;

namespace GalleVio.ServiceArgses
{
    public class GetSensorImagesResult
    {

    }
}

/*
 * Callback signature that receives a list of Galralix_AlgorithmItem and returns nothing.
 */
using System.Collections.Generic;

namespace Galralix_PG_SSSC_Server
{
    public delegate void Event_UpDateAlgorithm_Server(List<Galralix_AlgorithmItem> List_AlgorithmItem);
}

/*
 * A rule whose rules list holds child rules, so groups can nest.
 */
using System.Collections.Generic;

using System.Text.Json;


namespace EvoAI.Classes.Rules
{
  internal class RuleGroup : RuleBase
  {
    public List<RuleBase> rules = new List<RuleBase>();

    public RuleGroup()
    {

    }
  }


}

namespace Nit.Pelsario.Comm.Command.TiThermo
{
    /// <summary>
    /// Values 0 to 4 follow declaration order. None is 255 instead of the next number.
    /// </summary>
    public enum ActuatorTypeEnum
    {
        /// <summary>
        /// T.O.R
        /// </summary>
        OnOff, 
        /// <summary>
        /// Ouvert ferm?
        /// </summary>
        OpenClose,
        /// <summary>
        /// Ventilo convecteur 2 sorties
        /// </summary>
        FanCoil2,
        /// <summary>
        /// Ventilo convecteur 3 sorties
        /// </summary>
        FanCoil3,
        /// <summary>
        /// Passerelle chaudi?re
        /// </summary>
        Gateway,
        /// <summary>
        /// Non paramtre
        /// </summary>
        None = 255
    }
    
    public enum SeasonEnum
    {
        Summer,
        Winter,
        AlllYearRound
    }

    public enum DayOfWeekEnum
    {
        Sunday    = 0,
        Monday    = 1,
        Tuesday   = 2,
        Wednesday = 3,
        Thursday  = 4,
        Friday    = 5,
        Saturday  = 6,
        /// <summary>
        /// All is 0xAA (170), outside the 0 to 6 day range.
        /// </summary>
        All       = 0xAA
    }

    public enum ConditionSeasonEnum
    {
        Summer    = 1,
        Winter    = 2,
        /// <summary>
        /// Both is the bitwise OR of the two seasons, so 3.
        /// </summary>
        Both      = Summer | Winter,
        NotDefined= 255
    }

    public enum ConditionOperatorEnum
    {
        AND = 0,
        OR = 1
    }

    public enum ConditionTestEnum
    {
        GreaterThan, 
        LessThan
    }
}

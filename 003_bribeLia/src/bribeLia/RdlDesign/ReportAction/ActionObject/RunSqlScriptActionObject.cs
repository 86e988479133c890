/*
 * Action object of type RunSqlScript whose settings live in exactly seven positional
 * DrillParameter slots: the script text, four prompt or message texts, and two boolean switches.
 * Slots 1 and 2 also expose an omit flag. Every property accessor first calls CheckParameters,
 * which normalizes the list, so the slot layout holds however Parameters was filled beforehand.
 * Boolean switches are stored as text in ParameterValue, while omit flags use the ParameterOmit
 * field.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using bribeLia.RDL;

namespace bribeLia.RdlDesign.ReportAction.ActionObject
{
    public class RunSqlScriptActionObject : BaseActionObject
    {
        public RunSqlScriptActionObject()
            : base()
        {
        }

        public override Keysystems.DWH2.ReportingHelper.DwhActionType ActionType
        {
            get { return Keysystems.DWH2.ReportingHelper.DwhActionType.RunSqlScript; }
        }

        /// <summary>
        /// Brings Parameters to exactly seven entries by padding with blank ones or dropping extras
        /// from the end. It then rewrites all seven names and fills any null or empty value in
        /// slots 1 to 6 with a default. Slot 0, the script, keeps whatever it holds, even when
        /// empty.
        /// </summary>
        public void CheckParameters()
        {
            if (this.Parameters == null) this.Parameters = new List<DrillParameter>();

            while (this.Parameters.Count < 7)
                this.Parameters.Add(new DrillParameter("", "", "false", "false"));

            // Example: a list of nine entries loses entries 7 and 8, and their values are
            // discarded.
            while (this.Parameters.Count > 7)
                this.Parameters.RemoveAt(this.Parameters.Count - 1);

            // Names are reassigned on every call, so any names read from elsewhere are overwritten
            // by these fixed labels.
            this.Parameters[0].ParameterName = "Sql скрипт";
            this.Parameters[1].ParameterName = "Вопрос выполн.";
            this.Parameters[2].ParameterName = "Сообщ. заверш.";
            this.Parameters[3].ParameterName = "Сообщ. выполн.";
            this.Parameters[4].ParameterName = "Сообщ. об ошиб.";
            this.Parameters[5].ParameterName = "Обновить отчет";
            this.Parameters[6].ParameterName = "Вывести протокол";

            // Defaults are reapplied on each access. Assigning an empty string or null to a
            // message property and reading it back therefore yields the default text, not the
            // empty value. Slots 5 and 6 default to false.
            if (String.IsNullOrEmpty(this.Parameters[1].ParameterValue)) this.Parameters[1].ParameterValue = "Выполнить SQL скрипт?";
            if (String.IsNullOrEmpty(this.Parameters[2].ParameterValue)) this.Parameters[2].ParameterValue = "SQL скрипт выполнен";
            if (String.IsNullOrEmpty(this.Parameters[3].ParameterValue)) this.Parameters[3].ParameterValue = "Пожалуйста, подождите, идет выполнение SQL скрипта...";
            if (String.IsNullOrEmpty(this.Parameters[4].ParameterValue)) this.Parameters[4].ParameterValue = "Ошибка выполнения SQL скрипта";
            if (String.IsNullOrEmpty(this.Parameters[5].ParameterValue)) this.Parameters[5].ParameterValue = "false";
            if (String.IsNullOrEmpty(this.Parameters[6].ParameterValue)) this.Parameters[6].ParameterValue = "false";
        }



        /// <summary>
        /// Slot 0 holds the SQL text; it gets no default and may be empty.
        /// </summary>
        public string SqlScript
        {
            get
            {
                CheckParameters();
                return this.Parameters[0].ParameterValue;
            }
            set
            {
                CheckParameters();
                this.Parameters[0].ParameterValue = value;
            }
        }

        public string SqlScriptRunQuestion
        {
            get
            {
                CheckParameters();
                return this.Parameters[1].ParameterValue;
            }

            set
            {
                CheckParameters();
                this.Parameters[1].ParameterValue = value;
            }
        }

        /// <summary>
        /// The omit flag lives in ParameterOmit, not ParameterValue. The getter compares
        /// case-insensitively with true, and the setter always writes lowercase true or false.
        /// </summary>
        public bool SqlScriptRunQuestionOmit
        {
            get
            {
                CheckParameters();
                return (this.Parameters[1].ParameterOmit.ToLower() == "true");
            }
            set
            {
                CheckParameters();
                this.Parameters[1].ParameterOmit = value ? "true" : "false";
            }
        }

        public string SqlScriptEndMessage
        {
            get
            {
                CheckParameters();
                return this.Parameters[2].ParameterValue;
            }
            set
            {
                CheckParameters();
                this.Parameters[2].ParameterValue = value;
            }
        }

        public bool SqlScriptEndMessageOmit
        {
            get
            {
                CheckParameters();
                return (this.Parameters[2].ParameterOmit.ToLower() == "true");
            }
            set
            {
                CheckParameters();
                this.Parameters[2].ParameterOmit = value ? "true" : "false";
            }
        }

        public string SqlScriptProcessMessage
        {
            get
            {
                CheckParameters();
                return this.Parameters[3].ParameterValue;
            }
            set
            {
                CheckParameters();
                this.Parameters[3].ParameterValue = value;
            }
        }

        public string SqlScriptErrorMessage
        {
            get
            {
                CheckParameters();
                return this.Parameters[4].ParameterValue;
            }
            set
            {
                CheckParameters();
                this.Parameters[4].ParameterValue = value;
            }
        }

        /// <summary>
        /// Stored as text in slot 5; any value that does not parse as a boolean reads as false.
        /// </summary>
        public bool RefreshReport
        {
            get
            {
                CheckParameters();
                string val = this.Parameters[5].ParameterValue;

                bool res = false;
                Boolean.TryParse(val, out res);

                return res;
            }
            set
            {
                CheckParameters();
                // bool.ToString writes True or False. Boolean.TryParse ignores case, so this
                // round-trips with the getter and with the lowercase default.
                this.Parameters[5].ParameterValue = value.ToString();
            }
        }


        /// <summary>
        /// Same text-backed scheme as RefreshReport, using slot 6.
        /// </summary>
        public bool ShowProto
        {
            get
            {
                CheckParameters();
                string val = this.Parameters[6].ParameterValue;

                bool res = false;
                Boolean.TryParse(val, out res);

                return res;
            }
            set
            {
                CheckParameters();
                this.Parameters[6].ParameterValue = value.ToString();
            }
        }

    }
}

/*
 * Holds one discrete signal: its type and number are fixed by the constructor, while the boolean
 * Value can be read and changed freely.
 */
using System;

namespace IED
{
    public class Discrete
    {
        private DiscreteType _type;
        private int _number;

        public DiscreteType Type
        {
            get { return _type; }
        }

        public int Number
        {
            get { return _number; }
        }

        public bool Value
        {
            get;
            set;
        }

        public Discrete(DiscreteType type, int number)
        {
            _type = type;
            _number = number;
        }
    }
}

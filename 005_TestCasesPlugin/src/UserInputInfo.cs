/*
 * Holds a caption, a label and the UserInput string for a user prompt.
 */
namespace RALNOZA.QTMInterface
{
    public struct UserInputInfo
    {
        public string Caption;

        public string Label;

        public string UserInput;
    }
}

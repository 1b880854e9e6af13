namespace WinContactConveter
{
    /// <summary>
    /// Singly linked list built by inserting at the head, so positions run opposite to insertion
    /// order: after adding A, B, C, Retrieve(0) is C and Retrieve(2) is A.
    /// </summary>
    public class ListOfContact
    {
        private int _count; //Tracking the number of contacts in the list
        public ContactDetails Head; //Pointer to the first member of the list



        /// <summary>
        /// Default constructor that initializes the class variables
        /// </summary>
        public ListOfContact()
        {
            _count = 0;
            Head = null; //The head of the list is still a null at this stage, but as the Add method is called, this variable will no longer be null.

        }


        /// <summary>
        /// Read-only accessor that returns the number of items stored inside the list
        /// </summary>
        public int Count
        {
            get
            {
                return _count;
            }
        }




        /// <summary>
        /// This is the method that is responsible for adding contact details into the linked list
        /// </summary>
        /// <param name="NewItem">An instance of ContactDetails type that will be added into the linked list</param>
        /// <returns></returns>
        public int Add(ContactDetails NewItem)
        {
            NewItem.Next = Head; //Assign the Next property of the new object to be the "Head" it will insert the new object itself into the first node
            Head = NewItem; //Assign the new object to be the new "Head" pointer of the list
            // Returns the count before this add, so the third item added gets 2 back yet sits at
            // position 0.
            return _count++; //We then can increment the counter to say we have an additional object in the link list


        }



        /// <summary>
        /// This is the method that is responsible for getting the contact details at a specified position
        /// </summary>
        /// <param name="Position">An integer that represents what position the contact details are stored in the linked list</param>
        /// <returns></returns>
        public ContactDetails Retrieve(int Position)
        {
            ContactDetails Temp = Head; //Create a temporary ContactDetails object and make it point to the head of the link list
            // A position past the end yields null, and zero or a negative position yields Head.
            for (int index = 0; index < Position && Temp != null; Temp = Temp.Next, index++)//Traverse the list to find the position we need
            {

            }


            return Temp; //Return the object at the position we found in the traversal

        }




        public bool Delete()
        {
            if (Head == null) return false;
            else
            {
                // Empties the list by dropping the head reference; returns false when already
                // empty.
                Head = null;
                _count = 0;
                return true;
            }


        }


    }
}

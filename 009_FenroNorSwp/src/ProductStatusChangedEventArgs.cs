/*
 * Event data carrying a product's status before and after a change; both values are fixed once the
 * object is constructed.
 */
using System;

namespace FenroNor.Swp
{
    public class ProductStatusChangedEventArgs : EventArgs
    {
        #region Private Fields

        private readonly ProductStatus _newProductStatus;
        private readonly ProductStatus _oldProductStatus;

        #endregion

        #region Constructors

        /// <summary>
        /// The new status is the first argument and the old status the second.
        /// </summary>
        public ProductStatusChangedEventArgs(ProductStatus newProductStatus, ProductStatus oldProductStatus)
        {
            _newProductStatus = newProductStatus;
            _oldProductStatus = oldProductStatus;
        }

        /// <summary>
        /// Copies both statuses from another instance; e must not be null, because its properties
        /// are read directly.
        /// </summary>
        public ProductStatusChangedEventArgs(ProductStatusChangedEventArgs e)
        {
            _newProductStatus = e.NewProductStatus;
            _oldProductStatus = e.OldProductStatus;
        }
        #endregion

        #region Properties

        public ProductStatus NewProductStatus
        {
            get { return _newProductStatus; }
        }

        public ProductStatus OldProductStatus
        {
            get { return _oldProductStatus; }
        }


        #endregion
    }
}
